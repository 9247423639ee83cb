/*
 * Declares a hidden dual COM interface that is imported, not implemented, in managed code, so
 * every call is forwarded by the runtime's COM interop to an unmanaged object. Strings cross as
 * BSTR, object arguments as IDispatch, and window and device-context handles as 32-bit ints.
 * xnUnlockWindow takes no handle, so which window it releases depends on state the COM object
 * keeps after xnLockWindow.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// The Guid is the interface ID used by QueryInterface and must match the type library entry,
    /// or the cast to this interface fails.
    /// </summary>
    [Guid("9AC5AAC7-54C7-46EB-905C-4C9EC215454D")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _xnGuiXP
    {
        /// <summary>
        /// DispIds run consecutively from 1610809344, and late-bound callers reach members by these
        /// numbers, so they must stay unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string xnWhoCreatedMe();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        bool xnXPInterfaceActive();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        bool xnInitCommonControls();

        /// <summary>
        /// lEndColour comes before lStartColour, so positional callers must keep that order; an
        /// omitted bVertical is compiled into the call as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void xnDrawGradient([In] int hDC, [In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int lEndColour, [In] int lStartColour, [In] bool bVertical = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void xnMakeTransparentControl([In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object fControls);

        /// <summary>
        /// The form is passed by reference in and out, so the callee may replace the caller's
        /// object; an omitted lBckColor is sent as -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        void xnPreparaTabs([In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objForm, [In] int lBckColor = -1, [In] bool bResize = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        void xnPreparaTabsDeprecated([In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objForm, [In] int lBckColor = -1, [In] bool bResize = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        void xnApplyXpTheme([In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object obj, [In] [MarshalAs(UnmanagedType.BStr)] string sClassTheme, [In] int lPart);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        int xnGetFontsDPI();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        double xnGetAspectRatio();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        int xnGetSystemMetrics([In] xn_eSystemMetrics iMetric);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        void xnGetAbsolutePosition([In] [MarshalAs(UnmanagedType.IDispatch)] object objControl, [In] [Out] ref double dLeft, [In] [Out] ref double dTop);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        void xnLockWindow([In] int hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void xnUnlockWindow();
    }
}

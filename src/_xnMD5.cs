/*
 * Declares a hidden dual COM interface whose single imported method, xnMD5, is forwarded through
 * COM interop to an unmanaged object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelraVan
{
    [Guid("CC36DE75-40A0-4EBB-A06A-C706F929A3CA")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _xnMD5
    {
        /// <summary>
        /// sValue travels in and out by reference, so the callee may change the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string xnMD5([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string sValue);
    }
}

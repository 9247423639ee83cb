using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan
{
    /// <summary>
    /// Dispatch callback contract the component calls on each connected sink; the GUID must match
    /// the one passed to FindConnectionPoint in Init, or no connection point is found.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("E7650345-FE84-47E2-A61D-171855FCE81C")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __xnDialogs
    {
        /// <summary>
        /// PreserveSig keeps each callback returning void so the dispatch signature matches what
        /// the component invokes.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void WMCommand([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

        [PreserveSig]
        [DispId(2)]
        void InitDialog([In] int hDlg);

        [PreserveSig]
        [DispId(3)]
        void FileChange([In] int hDlg);

        [PreserveSig]
        [DispId(4)]
        void FolderChange([In] int hDlg);

        /// <summary>
        /// Setting bCancel to true in a handler is written back to the caller through the
        /// by-reference parameter.
        /// </summary>
        [PreserveSig]
        [DispId(5)]
        void DialogOK([In, Out] ref bool bCancel);

        [PreserveSig]
        [DispId(6)]
        void TypeChange([In] int hDlg);

        [PreserveSig]
        [DispId(7)]
        void DialogClose();
    }

    [ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();

    [ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

    /// <summary>
    /// One sink is created per subscribed handler, and only one of its delegate fields is ever set,
    /// so each Advise cookie maps to exactly one handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnDialogs_SinkHelper : __xnDialogs
    {
        public __xnDialogs_WMCommandEventHandler m_WMCommandDelegate;
        public __xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
        public __xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
        public __xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
        public __xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
        public __xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
        public __xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs this exact value to detach the sink.
        /// </summary>
        public int m_dwCookie;

        internal __xnDialogs_SinkHelper()
        {
            m_dwCookie = 0;
            m_WMCommandDelegate = null;
            m_InitDialogDelegate = null;
            m_FileChangeDelegate = null;
            m_FolderChangeDelegate = null;
            m_DialogOKDelegate = null;
            m_TypeChangeDelegate = null;
            m_DialogCloseDelegate = null;
        }

        /// <summary>
        /// Each callback is a no-op when the sink's own delegate is unset, because a sink only
        /// carries the event it was created for.
        /// </summary>
        public void WMCommand(int hDlg, ref int wParam, ref int lParam)
        {
            if (m_WMCommandDelegate != null)
            {
                // wParam and lParam pass by reference so handler changes reach the component.
                m_WMCommandDelegate(hDlg, ref wParam, ref lParam);
            }
        }

        public void InitDialog(int hDlg)
        {
            if (m_InitDialogDelegate != null)
            {
                m_InitDialogDelegate(hDlg);
            }
        }

        public void FileChange(int hDlg)
        {
            if (m_FileChangeDelegate != null)
            {
                m_FileChangeDelegate(hDlg);
            }
        }

        public void FolderChange(int hDlg)
        {
            if (m_FolderChangeDelegate != null)
            {
                m_FolderChangeDelegate(hDlg);
            }
        }

        public void DialogOK(ref bool bCancel)
        {
            if (m_DialogOKDelegate != null)
            {
                m_DialogOKDelegate(ref bCancel);
            }
        }

        public void TypeChange(int hDlg)
        {
            if (m_TypeChangeDelegate != null)
            {
                m_TypeChangeDelegate(hDlg);
            }
        }

        public void DialogClose()
        {
            if (m_DialogCloseDelegate != null)
            {
                m_DialogCloseDelegate();
            }
        }
    }

    internal sealed partial class __xnDialogs_EventProvider : __xnDialogs_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public __xnDialogs_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs lazily on the first subscription, and again after the last handler is removed,
        /// because removal clears the connection point and the list.
        /// </summary>
        private void Init()
        {
            Guid eventsId = new Guid("E7650345-FE84-47E2-A61D-171855FCE81C");
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Creates and advises a fresh sink for every add, so adding the same handler twice yields
        /// two sinks and two callbacks per event.
        /// </summary>
        private void AddSink(Action<__xnDialogs_SinkHelper> assign)
        {
            // Locks on this so that concurrent add and remove calls see a consistent connection
            // point and sink list.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __xnDialogs_SinkHelper sink = new __xnDialogs_SinkHelper();
                // Advise runs before the delegate is assigned and the sink is listed; if Advise
                // throws, nothing is recorded.
                m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                assign(sink);
                m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Removes only the first sink whose selected delegate equals the handler; removing a
        /// handler that was never added does nothing.
        /// </summary>
        private void RemoveSink(Func<__xnDialogs_SinkHelper, Delegate> select, Delegate handler)
        {
            lock (this)
            {
                // The list is null both before any add and after the last sink has been removed.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    __xnDialogs_SinkHelper sink = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                    // Sinks made for other events return null here and are skipped.
                    Delegate current = select(sink);
                    if (current != null && current.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        // count was taken before RemoveAt, so a value of 1 means the list is now
                        // empty; the connection point is then released so the next add calls Init
                        // again.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after one match so that each remove undoes exactly one add.
                        break;
                    }
                }
            }
        }

        public event __xnDialogs_WMCommandEventHandler WMCommand
        {
            add { AddSink(sink => sink.m_WMCommandDelegate = value); }
            remove { RemoveSink(sink => sink.m_WMCommandDelegate, value); }
        }

        public event __xnDialogs_InitDialogEventHandler InitDialog
        {
            add { AddSink(sink => sink.m_InitDialogDelegate = value); }
            remove { RemoveSink(sink => sink.m_InitDialogDelegate, value); }
        }

        public event __xnDialogs_FileChangeEventHandler FileChange
        {
            add { AddSink(sink => sink.m_FileChangeDelegate = value); }
            remove { RemoveSink(sink => sink.m_FileChangeDelegate, value); }
        }

        public event __xnDialogs_FolderChangeEventHandler FolderChange
        {
            add { AddSink(sink => sink.m_FolderChangeDelegate = value); }
            remove { RemoveSink(sink => sink.m_FolderChangeDelegate, value); }
        }

        public event __xnDialogs_DialogOKEventHandler DialogOK
        {
            add { AddSink(sink => sink.m_DialogOKDelegate = value); }
            remove { RemoveSink(sink => sink.m_DialogOKDelegate, value); }
        }

        public event __xnDialogs_TypeChangeEventHandler TypeChange
        {
            add { AddSink(sink => sink.m_TypeChangeDelegate = value); }
            remove { RemoveSink(sink => sink.m_TypeChangeDelegate, value); }
        }

        public event __xnDialogs_DialogCloseEventHandler DialogClose
        {
            add { AddSink(sink => sink.m_DialogCloseDelegate = value); }
            remove { RemoveSink(sink => sink.m_DialogCloseDelegate, value); }
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}

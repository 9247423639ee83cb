using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan
{
    /// <summary>
    /// Timer callback contract; the GUID must equal the one used in Init for FindConnectionPoint to
    /// succeed.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("EB46E0E1-6F2C-4B5B-8E37-517F4FEABB5C")]
    public interface __xnTimer
    {
        [PreserveSig]
        [DispId(1)]
        void OnTimer();
    }

    [ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();

    /// <summary>
    /// Sink the component calls back; exactly one is created per added OnTimer handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __xnTimer_SinkHelper : __xnTimer
    {
        public __xnTimer_OnTimerEventHandler m_OnTimerDelegate;
        public int m_dwCookie;

        internal __xnTimer_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnTimerDelegate = null;
        }

        /// <summary>
        /// Does nothing when no delegate is set.
        /// </summary>
        public void OnTimer()
        {
            if (m_OnTimerDelegate != null)
            {
                m_OnTimerDelegate();
            }
        }
    }

    internal sealed partial class __xnTimer_EventProvider : __xnTimer_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public __xnTimer_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Called on first add and again after the last remove resets the state.
        /// </summary>
        private void Init()
        {
            Guid eventsId = new Guid("EB46E0E1-6F2C-4B5B-8E37-517F4FEABB5C");
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add advises its own sink, so a handler added twice fires twice per tick and must be
        /// removed twice.
        /// </summary>
        public event __xnTimer_OnTimerEventHandler OnTimer
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    __xnTimer_SinkHelper sink = new __xnTimer_SinkHelper();
                    // Advise runs before the sink is stored; if it throws, the list stays
                    // unchanged.
                    m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                    sink.m_OnTimerDelegate = value;
                    m_aEventSinkHelpers.Add(sink);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __xnTimer_SinkHelper sink = (__xnTimer_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality matches the same method on the same target, so
                        // removing one duplicate leaves the others in place.
                        if (sink.m_OnTimerDelegate != null && sink.m_OnTimerDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // count predates RemoveAt; at 1 the last sink is gone, so the
                            // connection point is released and state returns to uninitialised.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// The timer's events as a program sees them; .NET finds the provider that advises the
    /// component through the ComEventInterface attribute.
    /// </summary>
    [ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __xnTimer_Event
    {
        event __xnTimer_OnTimerEventHandler OnTimer;
    }

    internal sealed partial class __xnTimer_EventProvider
    {
        /// <summary>
        /// Unadvises every listed sink and releases the connection point; it stands where the
        /// finalizer would, so no exception leaves it.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (__xnTimer_SinkHelper sink in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}

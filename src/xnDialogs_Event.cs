using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// The dialog's events as a program sees them; .NET finds the provider that advises the
    /// component through the ComEventInterface attribute.
    /// </summary>
    [ComEventInterface(typeof(__xnDialogs), typeof(__xnDialogs_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __xnDialogs_Event
    {
        event __xnDialogs_WMCommandEventHandler WMCommand;
        event __xnDialogs_InitDialogEventHandler InitDialog;
        event __xnDialogs_FileChangeEventHandler FileChange;
        event __xnDialogs_FolderChangeEventHandler FolderChange;
        event __xnDialogs_DialogOKEventHandler DialogOK;
        event __xnDialogs_TypeChangeEventHandler TypeChange;
        event __xnDialogs_DialogCloseEventHandler DialogClose;
    }

    internal sealed partial class __xnDialogs_EventProvider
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
                        foreach (__xnDialogs_SinkHelper sink in m_aEventSinkHelpers)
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

// Stand-in for the COM component's dialog: Show plays one dialog's life on every advised sink.
namespace WelraVan
{
    public class xnDialogsClass : xnConnectionPoint<__xnDialogs>
    {
        private const int IDOK = 1;
        private int m_LastDialog;

        /// <summary>
        /// True when OK was pressed and no handler cancelled it.
        /// </summary>
        public bool Show()
        {
            int hDlg = ++m_LastDialog;
            __xnDialogs[] sinks = Sinks();
            foreach (__xnDialogs sink in sinks) sink.InitDialog(hDlg);
            foreach (__xnDialogs sink in sinks) sink.FolderChange(hDlg);
            foreach (__xnDialogs sink in sinks) sink.FileChange(hDlg);
            foreach (__xnDialogs sink in sinks) sink.TypeChange(hDlg);
            int wParam = IDOK;
            int lParam = 0;
            foreach (__xnDialogs sink in sinks) sink.WMCommand(hDlg, ref wParam, ref lParam);
            bool bCancel = false;
            if (wParam == IDOK)
            {
                foreach (__xnDialogs sink in sinks) sink.DialogOK(ref bCancel);
            }
            foreach (__xnDialogs sink in sinks) sink.DialogClose();
            return wParam == IDOK && !bCancel;
        }
    }
}

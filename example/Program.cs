using System;
using System.Threading;
using WelraVan;

_xnMD5 md5 = new xnMD5Class();
foreach (string arg in args)
{
    string text = arg;
    Console.WriteLine($"MD5 \"{arg}\": {md5.xnMD5(ref text)}");
}

_xnGuiXP gui = new xnGuiXPClass(1920, 1080);
Console.WriteLine($"screen {gui.xnGetSystemMetrics(xn_eSystemMetrics.SM_CXSCREEN)} x {gui.xnGetSystemMetrics(xn_eSystemMetrics.SM_CYSCREEN)}, "
    + $"aspect ratio {gui.xnGetAspectRatio():0.###}, {gui.xnGetFontsDPI()} DPI, created by {gui.xnWhoCreatedMe()}");

using (xnTimerClass timer = new xnTimerClass(100))
using (CountdownEvent threeTicks = new CountdownEvent(3))
{
    __xnTimer_Event timerEvents = timer.Events<__xnTimer_Event>();
    int ticks = 0;
    timerEvents.OnTimer += () =>
    {
        int tick = Interlocked.Increment(ref ticks);
        if (tick <= 3)
        {
            Console.WriteLine($"OnTimer: tick {tick}");
            threeTicks.Signal();
        }
    };
    threeTicks.Wait();
    ((IDisposable)timerEvents).Dispose();
}

xnDialogsClass dialog = new xnDialogsClass();
__xnDialogs_Event dialogEvents = dialog.Events<__xnDialogs_Event>();
dialogEvents.InitDialog += hDlg => Console.WriteLine($"InitDialog({hDlg})");
dialogEvents.FolderChange += hDlg => Console.WriteLine($"FolderChange({hDlg})");
dialogEvents.FileChange += hDlg => Console.WriteLine($"FileChange({hDlg})");
dialogEvents.TypeChange += hDlg => Console.WriteLine($"TypeChange({hDlg})");
dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) => Console.WriteLine($"WMCommand({hDlg}, {wParam}, {lParam})");
dialogEvents.DialogOK += (ref bool bCancel) => Console.WriteLine($"DialogOK({bCancel})");
dialogEvents.DialogClose += () => Console.WriteLine("DialogClose()");
Console.WriteLine($"OK held: {dialog.Show()}");
((IDisposable)dialogEvents).Dispose();

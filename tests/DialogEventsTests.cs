using System;
using System.Collections.Generic;
using WelraVan;
using Xunit;

public class DialogEventsTests
{
    private readonly xnDialogsClass dialog = new xnDialogsClass();
    private readonly __xnDialogs_Event events;
    private readonly List<string> seen = new List<string>();

    public DialogEventsTests()
    {
        events = dialog.Events<__xnDialogs_Event>();
    }

    private void InitDialog(int hDlg) => seen.Add("InitDialog");

    /// <summary>
    /// Adds a handler to each of the seven events, in another order than Show raises them.
    /// </summary>
    private void AddAll()
    {
        events.WMCommand += (int hDlg, ref int wParam, ref int lParam) => seen.Add("WMCommand");
        events.InitDialog += InitDialog;
        events.FileChange += hDlg => seen.Add("FileChange");
        events.FolderChange += hDlg => seen.Add("FolderChange");
        events.DialogOK += (ref bool bCancel) => seen.Add("DialogOK");
        events.TypeChange += hDlg => seen.Add("TypeChange");
        events.DialogClose += () => seen.Add("DialogClose");
    }

    [Fact]
    public void ShowReachesEachHandlerForItsOwnEvent()
    {
        AddAll();
        Assert.True(dialog.Show());
        Assert.Equal(new[] { "InitDialog", "FolderChange", "FileChange", "TypeChange", "WMCommand", "DialogOK", "DialogClose" }, seen);
    }

    [Fact]
    public void ByRefArgumentsAreWrittenBackToTheComponent()
    {
        AddAll();
        events.DialogOK += (ref bool bCancel) => bCancel = true;
        Assert.False(dialog.Show());

        seen.Clear();
        events.WMCommand += (int hDlg, ref int wParam, ref int lParam) => wParam = 2;
        Assert.False(dialog.Show());
        Assert.DoesNotContain("DialogOK", seen);
    }

    [Fact]
    public void RemovingOneEventsHandlerLeavesTheOthersCalled()
    {
        AddAll();
        events.InitDialog -= InitDialog;
        dialog.Show();
        Assert.Equal(new[] { "FolderChange", "FileChange", "TypeChange", "WMCommand", "DialogOK", "DialogClose" }, seen);
    }

    [Fact]
    public void DisposeDetachesEveryHandler()
    {
        AddAll();
        ((IDisposable)events).Dispose();
        Assert.True(dialog.Show());
        Assert.Empty(seen);
    }
}

using System;
using System.Threading;
using WelraVan;
using Xunit;

public class TimerEventsTests
{
    private readonly xnTimerClass timer = new xnTimerClass(Timeout.Infinite);
    private int calls;

    private void Count() => calls++;

    [Fact]
    public void AddedHandlerIsCalledOnEachTick()
    {
        __xnTimer_Event events = timer.Events<__xnTimer_Event>();
        events.OnTimer += Count;
        timer.Tick();
        timer.Tick();
        Assert.Equal(2, calls);
    }

    [Fact]
    public void HandlerAddedTwiceIsCalledTwiceAndOneRemoveLeavesOneCall()
    {
        __xnTimer_Event events = timer.Events<__xnTimer_Event>();
        events.OnTimer += Count;
        events.OnTimer += Count;
        timer.Tick();
        Assert.Equal(2, calls);
        events.OnTimer -= Count;
        timer.Tick();
        Assert.Equal(3, calls);
    }

    [Fact]
    public void RemovingHandlerNeverAddedChangesNothing()
    {
        __xnTimer_Event events = timer.Events<__xnTimer_Event>();
        events.OnTimer -= Count;
        events.OnTimer += Count;
        events.OnTimer -= () => { };
        timer.Tick();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void DisposeDetachesEveryHandler()
    {
        __xnTimer_Event events = timer.Events<__xnTimer_Event>();
        events.OnTimer += Count;
        events.OnTimer += Count;
        ((IDisposable)events).Dispose();
        timer.Tick();
        Assert.Equal(0, calls);
    }
}

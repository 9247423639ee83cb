// Stand-in for the COM component's timer: a System.Threading.Timer ticks at the interval and each
// tick calls OnTimer on every advised sink.
using System;
using System.Threading;

namespace WelraVan
{
    public class xnTimerClass : xnConnectionPoint<__xnTimer>, IDisposable
    {
        private readonly Timer m_Timer;

        public xnTimerClass(int interval)
        {
            m_Timer = new Timer(_ => Tick(), null, interval, interval);
        }

        public void Tick()
        {
            foreach (__xnTimer sink in Sinks())
            {
                sink.OnTimer();
            }
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }
}

// Stand-in for the COM component and Windows' COM runtime: the connection point of an event
// source, and the runtime's part of handing a program the event provider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan
{
    public abstract class xnConnectionPoint<TEvents> : IConnectionPointContainer, IConnectionPoint
        where TEvents : class
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, TEvents> m_Sinks = new Dictionary<int, TEvents>();
        private int m_LastCookie;

        /// <summary>
        /// The provider that the ComEventInterface attribute of T names, created on this component.
        /// </summary>
        public T Events<T>()
        {
            ComEventInterfaceAttribute attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (T)Activator.CreateInstance(attribute.EventProvider, this);
        }

        /// <summary>
        /// The sinks advised now, copied so that a handler may add or remove while they are called.
        /// </summary>
        protected TEvents[] Sinks()
        {
            lock (m_Sinks)
            {
                return m_Sinks.Values.ToArray();
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(TEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (m_Sinks)
            {
                pdwCookie = ++m_LastCookie;
                m_Sinks.Add(pdwCookie, (TEvents)pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (m_Sinks)
            {
                m_Sinks.Remove(dwCookie);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}

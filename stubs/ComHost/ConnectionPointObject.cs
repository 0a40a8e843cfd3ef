// Stand-in for a native COM server with outgoing events (the audio and wav segment decoders, the
// editor). There is no COM runtime here: this plain object offers one connection point per source
// interface it is given, keeps the sinks advised there by cookie, and raises a callback on every
// advised sink when its caller asks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs.ComHost
{
    public class ConnectionPointObject : IConnectionPointContainer
    {
        /// <summary>CONNECT_E_NOCONNECTION: no such connection point, or no such cookie.</summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public ConnectionPointObject(params Type[] sourceInterfaces)
        {
            foreach (Type sourceInterface in sourceInterfaces)
                points[sourceInterface.GUID] = new ConnectionPoint(this, sourceInterface.GUID);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out ConnectionPoint point))
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>Number of sinks advised for the source interface TSink.</summary>
        public int SinkCount<TSink>()
        {
            return points[typeof(TSink).GUID].Sinks().Length;
        }

        /// <summary>Calls back every sink advised for the source interface TSink, in advise order.</summary>
        public void Raise<TSink>(Action<TSink> callback)
        {
            foreach (object sink in points[typeof(TSink).GUID].Sinks())
                callback((TSink)sink);
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            private readonly IConnectionPointContainer container;
            private readonly Guid iid;
            private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
            private int lastCookie;

            public ConnectionPoint(IConnectionPointContainer container, Guid iid)
            {
                this.container = container;
                this.iid = iid;
            }

            public object[] Sinks()
            {
                lock (sinks) return sinks.Values.ToArray();
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (sinks)
                {
                    pdwCookie = ++lastCookie;
                    sinks.Add(pdwCookie, pUnkSink);
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (sinks)
                {
                    if (!sinks.Remove(dwCookie))
                        throw new COMException("No sink for cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = iid;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = container;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}

// Stand-in for the video client library's domain: a connection to a server's video service. The stand-in server
// runs no video service, so a connection attempt ends in a disconnection notice with
// DomainStatusDisconnectingEventArgs.VideoServiceUnavailable and no channel can be created.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Clt
{
    public class Domain : IDisposable
    {
        private readonly object _sync = new object();
        private readonly List<IManagedDomainStatusHandler> _handlers = new List<IManagedDomainStatusHandler>();

        public Domain(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; }

        public bool IsConnected { get; private set; }

        public DomainConnectArgs ConnectArgs { get; private set; }

        public void AddStatusHandler(IManagedDomainStatusHandler handler)
        {
            lock (_sync)
                _handlers.Add(handler);
        }

        /// <summary>
        /// Starts connecting; the handlers hear the outcome on another thread.
        /// </summary>
        public void Connect(DomainConnectArgs args)
        {
            ConnectArgs = args;
            Task.Run(() =>
            {
                IsConnected = false;
                foreach (var handler in Handlers())
                    handler.OnDisconnected(new DomainStatusDisconnectingEventArgs { ErrorCode = DomainStatusDisconnectingEventArgs.VideoServiceUnavailable });
            });
        }

        public Channel CreateChannel(int id)
        {
            if (!IsConnected)
                throw new InvalidOperationException("The domain is not connected.");
            return new Channel(this, id);
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public void Dispose()
        {
            Disconnect();
            lock (_sync)
                _handlers.Clear();
        }

        private IManagedDomainStatusHandler[] Handlers()
        {
            lock (_sync)
                return _handlers.ToArray();
        }
    }
}

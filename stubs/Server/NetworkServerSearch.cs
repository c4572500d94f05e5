// Stand-in for the video management server's NetworkServerSearch: looks for servers, reporting each to its handler on
// a worker thread. The stand-in reaches no network: the one server it finds is the in-process server.

using System;
using System.Threading.Tasks;

namespace CentralServer
{
    public class NetworkServerSearch : IDisposable
    {
        private readonly object _sync = new object();
        private readonly FoundNetworkServer[] _servers;
        private INetworkServerSearchHandler _handler;
        private bool _stopped;

        public NetworkServerSearch(params FoundNetworkServer[] servers)
        {
            _servers = servers ?? new FoundNetworkServer[0];
        }

        public void SetHandler(INetworkServerSearchHandler handler)
        {
            lock (_sync)
            {
                _handler = handler;
            }
        }

        public void StartSearch()
        {
            lock (_sync)
            {
                _stopped = false;
            }

            Task.Run(() =>
            {
                foreach (var server in _servers)
                {
                    INetworkServerSearchHandler handler;
                    lock (_sync)
                    {
                        handler = _stopped ? null : _handler;
                    }

                    handler?.OnServerSearchProgress(new FoundNetworkServer { Host = server.Host, Port = server.Port, ServerId = server.ServerId });
                }
            });
        }

        public void StopSearch()
        {
            lock (_sync)
            {
                _stopped = true;
            }
        }

        public void Dispose()
        {
            lock (_sync)
            {
                _stopped = true;
                _handler = null;
            }
        }
    }
}

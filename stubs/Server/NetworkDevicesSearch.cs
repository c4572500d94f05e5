// Stand-in for the video management server's NetworkDevicesSearch: looks for devices for the server, reporting to its
// handler on a worker thread. The stand-in reaches no device (nothing beyond its own process), so a search ends with
// none found; the server computer's network adapters are this computer's.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace CentralServer
{
    public class NetworkDevicesSearch : IDisposable
    {
        private readonly object _sync = new object();
        private INetworkDevicesSearchHandler _handler;
        private bool _stopped;

        public void SetHandler(INetworkDevicesSearchHandler handler)
        {
            lock (_sync)
            {
                _handler = handler;
            }
        }

        /// <summary>
        /// The network adapters of the server's computer that are up, with their IPv4 addresses.
        /// </summary>
        public List<NetworkAdapterInformation> GetNetworkAdapters()
        {
            var list = new List<NetworkAdapterInformation>();
            foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                foreach (var address in adapter.GetIPProperties().UnicastAddresses.Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork))
                {
                    string mask;
                    try
                    {
                        mask = address.IPv4Mask?.ToString();
                    }
                    catch (NotImplementedException)
                    {
                        mask = null;
                    }

                    list.Add(new NetworkAdapterInformation { Name = adapter.Name, Address = address.Address.ToString(), Mask = mask ?? "255.255.255.255" });
                }
            }

            return list;
        }

        /// <summary>
        /// Runs the search: the handler gets its progress and its end (error code 0, the devices found: none here).
        /// </summary>
        public void StartSearch(NetworkDevicesSearchRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            lock (_sync)
            {
                _stopped = false;
            }

            Task.Run(() =>
            {
                var found = new List<NetworkDevicesSearchDevice>();
                Current()?.OnProgress(100, found);
                Current()?.OnComplete(0, found);
            });
        }

        /// <summary>
        /// Ends the search; nothing more is reported.
        /// </summary>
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

        private INetworkDevicesSearchHandler Current()
        {
            lock (_sync)
            {
                return _stopped ? null : _handler;
            }
        }
    }
}

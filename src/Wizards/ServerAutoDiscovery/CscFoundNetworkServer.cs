/*
 * Adapts a discovered FoundNetworkServer to ICscFoundNetworkServer. Each read of Host, Port or
 * ServerId is forwarded to the wrapped instance, so values reflect that object at the time of the
 * read.
 */
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public class CscFoundNetworkServer : ICscFoundNetworkServer
    {
        private FoundNetworkServer _foundNetworkServer;

        /// <summary>
        /// The argument is stored without a null check; with null, each property read throws.
        /// </summary>
        public CscFoundNetworkServer(FoundNetworkServer foundNetworkServer)
        {
            _foundNetworkServer = foundNetworkServer;
        }

        public string Host
        {
            get
            {
                return _foundNetworkServer.Host;
            }
        }

        public int Port
        {
            get
            {
                return _foundNetworkServer.Port;
            }
        }

        public string ServerId
        {
            get
            {
                return _foundNetworkServer.ServerId;
            }
        }
    }
}

/*
 * Adapts NetworkServerSearch to ICscNetworkSearch. Start, stop and dispose pass straight through.
 * SetHandler wraps the caller's handler so each server the search reports reaches it as a
 * CscFoundNetworkServer.
 */
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public class CscNetworkSearch : ICscNetworkSearch
    {
        private readonly NetworkServerSearch _search;

        public CscNetworkSearch(NetworkServerSearch search)
        {
            _search = search;
        }
        #region ICscNetworkSearch Members

        public void Dispose()
        {
            _search.Dispose();
        }

        public void SetHandler(ICscNetworkServerSearchHandler handler)
        {
            // A new wrapper is created on each call and handed to the underlying search.
            _search.SetHandler(new NetworkServerSearchHandlerWrapper(handler));
        }

        public void StartSearch()
        {
            _search.StartSearch();
        }

        public void StopSearch()
        {
            _search.StopSearch();
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Converts each FoundNetworkServer reported by the search into the ICscFoundNetworkServer
        /// form the wizard handler expects.
        /// </summary>
        class NetworkServerSearchHandlerWrapper : INetworkServerSearchHandler
        {
            private readonly ICscNetworkServerSearchHandler _handler;

            public NetworkServerSearchHandlerWrapper(ICscNetworkServerSearchHandler handler)
            {
                _handler = handler;
            }
            #region INetworkServerSearchHandler Members

            public void OnServerSearchProgress(FoundNetworkServer server)
            {
                // A null handler is accepted; reports are then dropped.
                if (_handler != null)
                {
                    _handler.OnServerSearchProgress(new CscFoundNetworkServer(server));
                }
            }

            #endregion
        }
        #endregion
    }
}

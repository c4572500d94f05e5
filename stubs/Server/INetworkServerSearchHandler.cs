// Stand-in for the video management server's INetworkServerSearchHandler: what a server search reports.

namespace CentralServer
{
    public interface INetworkServerSearchHandler
    {
        void OnServerSearchProgress(FoundNetworkServer server);
    }
}

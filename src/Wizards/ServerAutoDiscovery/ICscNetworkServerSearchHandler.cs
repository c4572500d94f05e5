namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    /// <summary>
    /// Receives the servers a network search finds, one call per reported server.
    /// </summary>
    public interface ICscNetworkServerSearchHandler
    {
        void OnServerSearchProgress(ICscFoundNetworkServer server);
    }
}

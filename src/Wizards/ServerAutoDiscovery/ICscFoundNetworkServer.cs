namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    /// <summary>
    /// A server found by a network search: where it answers and its id.
    /// </summary>
    public interface ICscFoundNetworkServer
    {
        string Host { get; }

        int Port { get; }

        string ServerId { get; }
    }
}

using System;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    /// <summary>
    /// A network search for servers that reports what it finds to its handler.
    /// </summary>
    public interface ICscNetworkSearch : IDisposable
    {
        void SetHandler(ICscNetworkServerSearchHandler handler);

        void StartSearch();

        void StopSearch();
    }
}

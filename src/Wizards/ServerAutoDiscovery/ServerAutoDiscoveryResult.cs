/*
 * Result of the server discovery dialog. It holds two server lists, Servers and FoundServers, both
 * empty when created and emptied again by OnReset.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public class ServerAutoDiscoveryResult : ViewDialogResult
    {
        public ServerAutoDiscoveryResult()
            : base(false)
        {
            Servers = new List<Server>();
            FoundServers = new List<Server>();
        }
        public IList<Server> Servers { get; set; }
        public IList<Server> FoundServers { get; set; }

        /// <summary>
        /// Clears the current lists in place, so any code holding references to them sees them
        /// emptied; a list set to null through the public setter makes this throw.
        /// </summary>
        protected override void OnReset()
        {
            Servers.Clear();
            FoundServers.Clear();
        }
    }
}

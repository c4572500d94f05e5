/*
 * Table row for a Network, adding its public IP and local mask as bindable columns.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
    public class NetworksTableItem : ResourceTableItem
    {
        public NetworksTableItem(Network network)
            : base(resource: network)
        {
        }

        public string PublicIp
        {
            // The cast relies on Resource being a Network, which this class's only constructor
            // supplies.
            get { return ((Network)Resource).PublicIp; }
        }

        public string LocalMask
        {
            get { return ((Network)Resource).LocalMask; }
        }
    }
}

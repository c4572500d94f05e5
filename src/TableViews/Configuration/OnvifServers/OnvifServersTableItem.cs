/*
 * Wraps an ONVIF server as a table row and exposes its server id and enabled flag. Both properties
 * cast the wrapped resource to OnvifServer.
 */
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.OnvifServers
{
    public class OnvifServersTableItem : ResourceTableItem
    {
        public OnvifServersTableItem(OnvifServer onvifServer)
            : base(onvifServer)
        {
        }

        public int ServerId => ((OnvifServer)Resource).ServerId;

        public bool IsEnabled => ((OnvifServer)Resource).IsEnabled;
    }
}

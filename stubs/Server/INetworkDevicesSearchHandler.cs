// Stand-in for the video management server's INetworkDevicesSearchHandler: what a device search reports.

using System.Collections.Generic;

namespace CentralServer
{
    public interface INetworkDevicesSearchHandler
    {
        void OnProgress(int percent, List<NetworkDevicesSearchDevice> list);

        void OnComplete(int errorCode, List<NetworkDevicesSearchDevice> list);
    }
}

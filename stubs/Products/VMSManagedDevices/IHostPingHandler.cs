// Stand-in for the receiver of a ping's result.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public interface IHostPingHandler
    {
        void OnHostPingComplete(HostPingResponse response);
    }
}

// Stand-in for the commands the console sends to a device or channel through the server.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum DeviceCommand
    {
        GetImagingConfiguration, SetImagingConfiguration, GetMessages, GET_NETWORK_SETTINGS, SET_NETWORK_DEFAULT_GATEWAY, SET_NETWORK_INTERFACE_SETTINGS
    }
}

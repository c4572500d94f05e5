// Stand-in for the device library's ONVIF settings of a device.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    public class DeviceOnvifConfiguration
    {
        public bool? UseLegacyAuthentication { get; set; }
        public bool? DisableCache { get; set; }
        public bool? PreferVersion1Services { get; set; }

        /// <summary>
        /// The settings a new ONVIF device starts with: legacy authentication off, cache on, current services.
        /// </summary>
        public static DeviceOnvifConfiguration CreateDefaultConfiguration()
        {
            return new DeviceOnvifConfiguration { UseLegacyAuthentication = false, DisableCache = false, PreferVersion1Services = false };
        }
    }
}

// Stand-in for the video management server's DeviceConfigurationDefinitions data: what a device reports it offers.

using System;

namespace CentralServer
{
    public class DeviceConfigurationDefinitions
    {
        [Flags]
        public enum DefinitionFlags
        {
            None = 0,
            GetTemplatesOnly = 1 << 0,
        }

        /// <summary>
        /// The channels the device has.
        /// </summary>
        public int ChannelCount { get; set; }
    }
}

// Stand-in for the video management server's device model: a kind of device the server can run, with what it can
// do. The in-process server offers a small catalogue of them (the "deviceModels" of its seed data), which the
// console's data layer reads into its model cache.

using System.Collections.Generic;

namespace CentralServer
{
    public class DeviceModel
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public string Vendor { get; set; }

        /// <summary>
        /// The model name a device of the model reports about itself; empty when any fits.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// The driver the server runs devices of the model with.
        /// </summary>
        public string Driver { get; set; }

        /// <summary>
        /// The rank of the model among the models that fit a found device (higher first).
        /// </summary>
        public int Priority { get; set; }

        public int ChannelCount { get; set; }

        /// <summary>
        /// The channels a device of the model takes from the licence.
        /// </summary>
        public int LicenseChannelCount { get; set; }

        public DeviceModelCapabilities Capabilities { get; set; }

        /// <summary>
        /// The model's feature data by feature key (the default configuration of the feature as JSON).
        /// </summary>
        public Dictionary<string, string> Features { get; set; } = new Dictionary<string, string>();
    }
}

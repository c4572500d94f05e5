using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Csc.Data
{
    /// <summary>
    /// The keys of a device model's feature data (<see cref="DeviceModelWrapper.DataDictionary"/>), which
    /// are also the keys of the configuration blocks of devices and channels of such a model.
    /// </summary>
    public static class DeviceModelFeature
    {
        public const string ChannelCrossLink = "ChannelCrossLink";
        public const string ChannelEdge = "ChannelEdge";
        public const string ChannelEvents = "ChannelEvents";
        public const string ChannelFileBasedReplication = "ChannelFileBasedReplication";
        public const string ChannelOnvif = "ChannelOnvif";
        public const string ChannelReplication = "ChannelReplication";
        public const string ChannelRtsp = "ChannelRtsp";
        public const string ChannelVideoFile = "ChannelVideoFile";
        public const string ChannelVnc = "ChannelVnc";
        public const string ChannelWebPage = "ChannelWebPage";
        public const string DeviceMobotixVaxAlprOnvifPlugin = "DeviceMobotixVaxAlprOnvifPlugin";
        public const string DeviceOnvif = "DeviceOnvif";
        public const string DevicePanasonicAiRelayMapping = "DevicePanasonicAiRelayMapping";

        /// <summary>
        /// The entry of a model's feature data that names the detected model names the model stands
        /// for (a regular expression).
        /// </summary>
        private const string ModelNameFilter = "ModelNameFilter";

        /// <summary>
        /// Whether a detected model name fits a model's feature data: a model without a name filter
        /// fits any name; else the filter must match the whole name (case ignored).
        /// </summary>
        public static bool CheckDeviceModelFilter(string modelName, IDictionary<string, string> dataDictionary)
        {
            if (dataDictionary == null || !dataDictionary.TryGetValue(ModelNameFilter, out var filter) || string.IsNullOrEmpty(filter))
            {
                return true;
            }

            try
            {
                return Regex.IsMatch(modelName ?? string.Empty, "^(?:" + filter + ")$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
            catch (ArgumentException)
            {
                // A filter that is no valid expression is compared as plain text.
                return string.Equals(modelName, filter, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}

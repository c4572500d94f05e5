// Stand-in for the video management server's calls that reach the devices and engines behind a channel or server:
// their own property dialogs, pushing a configuration to a device, and the video analytics engines. The stand-in
// server runs no device drivers and no analytics engine.

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// Opens the driver's property dialog of a channel: NotConfigured, as no driver runs here.
        /// </summary>
        public int ShowChannelProperties(int owner, string title, int channelId)
        {
            ThrowIfClosed();
            return FindChannel(channelId);
        }

        /// <summary>
        /// Opens the analytics engine's property dialog of a channel: NotConfigured, as no engine runs here.
        /// </summary>
        public int ShowChannelAnalyticsProperties(int owner, string title, int channelId)
        {
            ThrowIfClosed();
            return FindChannel(channelId);
        }

        /// <summary>
        /// Opens the analytics engine's licence dialog of the server: NotConfigured, as no engine runs here.
        /// </summary>
        public int ShowServerVcaLicenseProperties(int owner, string title)
        {
            ThrowIfClosed();
            return unchecked((int)ServerErrorCode.NotConfigured);
        }

        /// <summary>
        /// Sends a channel's audio input, digital inputs and its device's outputs (null: unchanged) to the device.
        /// No device is reached; an unknown channel is refused with ObjectNotFound.
        /// </summary>
        public void SetChannelConfiguration(int channelId, ChannelAudioInput audioInput, List<ChannelDigitalInput> digitalInputs, List<DeviceDigitalOutput> digitalOutputs)
        {
            ThrowIfClosed();
            if (_server.GetObject<DeviceChannel>(channelId) == null)
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }
        }

        /// <summary>
        /// The analytics configurations the server's engines offer, as JSON: none, as no engine runs here.
        /// </summary>
        public int GetAvailableVideoAnalyticsConfigurations(object request, out string response)
        {
            ThrowIfClosed();
            response = "{}";
            return 0;
        }

        /// <summary>
        /// The zones of an analytics configuration (JSON) with their counters and events, as JSON: each zone of the
        /// configuration, with no counts, as no engine has counted anything.
        /// </summary>
        public static string GetZoneDataFromAnalyticsConfiguration(string configuration)
        {
            var zones = (JObject.Parse(configuration)["ZoneCounterConfig"]?["Zones"] as JArray ?? new JArray())
                .Select(x => new JObject { ["Id"] = x["Id"], ["Counters"] = new JArray(), ["Events"] = new JArray() });
            return new JObject { ["Zones"] = new JArray(zones) }.ToString(Formatting.None);
        }

        private int FindChannel(int channelId)
        {
            return _server.GetObject<DeviceChannel>(channelId) == null
                ? unchecked((int)ServerErrorCode.ObjectNotFound)
                : unchecked((int)ServerErrorCode.NotConfigured);
        }
    }
}

// Stand-in for the device library's reply to a device command (JSON): the envelope and the typed payloads.
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace VMSManagedDevices.Serialization.Data
{
    public class DeviceCommandResponse
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public DeviceCommand DeviceCommand { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// The command a reply answers, or null when the text is empty or names none.
        /// </summary>
        public static DeviceCommand? ParseDeviceCommand(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;
            var token = JObject.Parse(json)[nameof(DeviceCommand)];
            if (token == null || token.Type == JTokenType.Null)
                return null;
            return token.ToObject<DeviceCommand>(JsonSerializer.Create(new JsonSerializerSettings { Converters = { new StringEnumConverter() } }));
        }

        /// <summary>
        /// Reads the typed payload of a reply: the "Response" member when there is one, else the whole reply.
        /// </summary>
        public static T ParseResponse<T>(string json) where T : class
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;
            var root = JObject.Parse(json);
            var payload = root["Response"] as JObject ?? root;
            return payload.ToObject<T>();
        }

        public class GetImagingConfigurationResponse
        {
            public ImagingConfiguration ImagingConfiguration { get; set; }
            public ImagingConfigurationOptions ImagingConfigurationOptions { get; set; }
        }

        public class SetImagingConfigurationResponse
        {
            public ImagingConfiguration ImagingConfiguration { get; set; }
            public ImagingConfigurationOptions ImagingConfigurationOptions { get; set; }
        }

        public class GetMessagesResponse
        {
            public string SessionId { get; set; }
            public long Index { get; set; }
            public Message[] Messages { get; set; } = new Message[0];
        }

        public class GetNetworkSettingsResponse
        {
            public string[] DefaultGatewayAddress { get; set; }
            public NetworkInterfaceSettings[] NetworkInterfaceSettings { get; set; }
        }
    }
}

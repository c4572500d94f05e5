// Stand-in for the device library's command envelope the console sends to a device through the server (JSON).
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace VMSManagedDevices.Serialization.Data
{
    public class DeviceCommandRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public DeviceCommand DeviceCommand { get; set; }

        public object Request { get; set; }

        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        public class GetNetworkSettingsRequest
        {
        }

        public class SetNetworkDefaultGatewayCommandRequest
        {
            public string[] DefaultGatewayAddress { get; set; }
        }

        public class SetNetworkInterfaceSettingsRequest
        {
            public NetworkInterfaceSettings NetworkInterfaceSettings { get; set; }
        }

        public class SetImagingConfigurationRequest
        {
            public ImagingConfiguration ImagingConfiguration { get; set; }
        }

        public class GetMessagesRequest
        {
            public string SessionId { get; set; }
            public long Index { get; set; }
            public int MaxCount { get; set; }
        }
    }
}

using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// A device model as the console shows and picks it: its names, its channel counts, its
    /// capabilities and its feature data (by <see cref="DeviceModelFeature"/> key).
    /// </summary>
    public class DeviceModelWrapper
    {
        /// <summary>
        /// The port a network device listens on when its model names none.
        /// </summary>
        private const int DefaultHttpPort = 80;

        public DeviceModelWrapper(int id)
        {
            Id = id;
        }

        public int Id { get; set; }

        public string Title { get; set; }

        public string Vendor { get; set; }

        /// <summary>
        /// The model name the device reports about itself (compared when devices are found on the
        /// network); empty when any fits.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// The driver the server runs devices of the model with.
        /// </summary>
        public string DriverData { get; set; }

        /// <summary>
        /// The rank of the model among the models that fit a device found on the network (higher
        /// first).
        /// </summary>
        public int Priority { get; set; }

        public int ChannelCount { get; set; }

        /// <summary>
        /// The channels a device of the model takes from the licence.
        /// </summary>
        public int LicenseChannelCount { get; set; }

        public DeviceModelCapabilities Capabilities { get; set; }

        /// <summary>
        /// The model's feature data by <see cref="DeviceModelFeature"/> key: the feature's default
        /// configuration as JSON.
        /// </summary>
        public IDictionary<string, string> DataDictionary { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The server's model that this wraps.
        /// </summary>
        public DeviceModel DeviceModel => new DeviceModel { Id = Id, Title = Title, Capabilities = Capabilities };

        /// <summary>
        /// The port the device is reached on by default: 80 for models reached over HTTP or the
        /// network, 0 for others.
        /// </summary>
        public int GetDefaultPort()
        {
            return IsReachedOverNetwork() ? DefaultHttpPort : 0;
        }

        /// <summary>
        /// Devices of the model are not logged in to: they are not reached over the network.
        /// </summary>
        public bool GetNoLoginName()
        {
            return !IsReachedOverNetwork();
        }

        /// <summary>
        /// Devices of the model are run by the server's managed device layer, which keeps their
        /// configuration the newer way.
        /// </summary>
        public bool IsManagedDevice()
        {
            return Capabilities.HasFlag(DeviceModelCapabilities.NewConfig);
        }

        /// <summary>
        /// The model stands for a source outside the server's drivers: it has no driver of its own.
        /// </summary>
        public bool IsExternalSource()
        {
            return Capabilities.HasFlag(DeviceModelCapabilities.NoDriver) && string.IsNullOrEmpty(DriverData);
        }

        /// <summary>
        /// The model is configured the newer way, by the ONVIF feature data of its devices.
        /// </summary>
        public bool IsNewOnvif()
        {
            return Capabilities.HasFlag(DeviceModelCapabilities.NewConfig) && DataDictionary != null && DataDictionary.ContainsKey(DeviceModelFeature.DeviceOnvif);
        }

        /// <summary>
        /// The licence devices of the model take: web page models the web page licence, models with
        /// channels the channel licence.
        /// </summary>
        public ModelLicenses GetModelLicenses()
        {
            if (Capabilities.HasFlag(DeviceModelCapabilities.Web) || (DataDictionary != null && DataDictionary.ContainsKey(DeviceModelFeature.ChannelWebPage)))
            {
                return ModelLicenses.LicWebPage;
            }

            return LicenseChannelCount > 0 || ChannelCount > 0 ? ModelLicenses.BasicMultichannel : default(ModelLicenses);
        }

        private bool IsReachedOverNetwork()
        {
            return (Capabilities & (DeviceModelCapabilities.Http | DeviceModelCapabilities.Network | DeviceModelCapabilities.IpProperty)) != 0;
        }
    }
}

/*
 * Turns a server device or device group into one grid row for the device table. A group row
 * carries only the base resource data, so every device-specific property on it stays null.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    public class DevicesTableItem : ResourceTableItem
    {
        private readonly CentralServer.Device _device;

        public DevicesTableItem(CentralServer.Device device)
            : base(device)
        {
            // A zero ParentId leaves ServerId null, so the server column never shows 0.
            if (device.ParentId != 0)
            {
                ServerId = device.ParentId;
            }

            // Host and Port are filled only for devices whose capabilities include Addressable;
            // for other devices both stay null.
            if (device.ConfigFlags.HasFlag(DeviceModelCapabilities.Addressable))
            {
                Host = device.Host;
                Port = device.Port;
            }
            IsReplication = device.ConfigFlags.HasFlag(DeviceModelCapabilities.Replication);

            HardwareId = device.HardwareId;

            Username = device.Username;

            _device = device;
        }

        public DevicesTableItem(CentralServer.DeviceGroup deviceGroup)
            : base(deviceGroup)
        {
        }

        public Device Device
        {
            get { return _device; }
        }

        public string HardwareId { get; }

        public string Host { get; }

        public bool IsReplication { get; }

        public int? ModelId
        {
            get
            {
                if (_device != null)
                {
                    // Returns null for group rows, where _device was never set, and for devices
                    // whose ModelId is 0.
                    return _device.ModelId == 0
                               ? (int?) null
                               : _device.ModelId;
                }
                return null;
            }
        }

        public int? Port { get; }

        public int? ServerId { get; }

        public string Username { get; }
    }
}

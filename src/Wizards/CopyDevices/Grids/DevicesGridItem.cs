/*
 * Wraps a Device as an editable, validatable grid row for copying devices. Its name, host,
 * credentials, port and parent id are exposed as bindable properties whose setters write straight
 * through to the Device via the base SetProperty. Model-derived columns come from a
 * DeviceModelWrapper that the constructor looks up once from the system cache. When the device has
 * no model, these columns fall back to 0 or empty text. The row also keeps the Source device
 * alongside the Device it edits.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
	public class DevicesGridItem : ValidatableGridItem
	{
		public int ChannelCount
		{
			get
			{
				// Zero when the device has no model (ModelId 0), since DeviceModel is then null.
				return DeviceModel?.ChannelCount ?? 0;
			}
		}

		public Device Device { get; set; }

		public DeviceModelWrapper DeviceModel
		{
			get;
			private set;
		}

		public string DeviceName
		{
			get
			{
				return Device.Title;
			}
			[UsedImplicitly]
			set
			{
				SetProperty(() => Device.Title, x => Device.Title = x, value, "DeviceName");
			}
		}

		public string Host
		{
			get
			{
				return Device.Host;
			}
			[UsedImplicitly]
			set
			{
				SetProperty(() => Device.Host, x => Device.Host = x, value, "Host");
			}
		}

		public ImageType ImageType { get; set; }

		public bool IsNetworkDevice
		{
			get
			{
				// True only if the NetworkDevice bit is set in the device's configuration flags.
				return Device.ConfigFlags.HasFlag(DeviceModelCapabilities.NetworkDevice);
			}
		}

		public string Model
		{
			get
			{
				return DeviceModel != null ? DeviceModel.Title : "";
			}
		}

		public string ModelDisplayTitle
		{
			get
			{
				if (DeviceModel == null)
				{
					return "";
				}

				return CsObjectHelpers.GetDisplayTitle(DeviceModel);
			}
		}

		[UsedImplicitly]
		public int ModelId { get { return Device.ModelId; } }

		public string Password
		{
			get
			{
				return Device.Password;
			}
			[UsedImplicitly]
			set
			{
				SetProperty(() => Device.Password, x => Device.Password = x, value, "Password");
			}
		}

		public int Port
		{
			get
			{
				return Device.Port;
			}
			[UsedImplicitly]
			set
			{
				SetProperty(() => Device.Port, x => Device.Port = x, value, "Port");
			}
		}

		public int ServerId
		{
			get
			{
				// ServerId is stored in, and read from, the device's ParentId.
				return Device.ParentId;
			}
			set
			{
				SetProperty(() => Device.ParentId, x => Device.ParentId = x, value, "ServerId");
			}
		}

		public Device Source { get; private set; }

		public string Username
		{
			get
			{
				return Device.Username;
			}
			[UsedImplicitly]
			set
			{
				SetProperty(() => Device.Username, x => Device.Username = x, value, "Username");
			}
		}

		public string Vendor
		{
			get
			{
				return DeviceModel != null ? DeviceModel.Vendor : "";
			}
		}

		public DevicesGridItem(Validator<DevicesGridItem> validator, Device device, Device source)
			: base(validator)
		{
			ImageType = ServerDataExtensions.GetImageType(ResourceType.Device);
			Device = device;
			// ModelId reads Device.ModelId, so Device must already be assigned on the line above.
			// A ModelId of 0 means no model: the cache lookup is skipped and DeviceModel stays
			// null.
			DeviceModel = ModelId == 0 ? null : Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.System)[ModelId];
			Source = source;
		}
	}
}

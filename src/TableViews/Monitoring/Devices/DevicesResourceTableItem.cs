/*
 * Builds one monitoring-table row from a device, its server status and its device status. Either
 * status record may be null. Every value is fixed in the constructor, and the properties have
 * private setters. Each null status falls back to values taken from the device itself.
 */
using System;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
    public class DevicesResourceTableItem : MonitoringResourceTableItem
	{
		public DevicesResourceTableItem(CentralServer.Device device, CentralServer.ServerStatus serverStatus, CentralServer.DeviceStatus deviceStatus) : base(device)
		{
			Device = device;
			// Without a server status, the row uses the device's parent id as the server id.
			ServerId = serverStatus != null ? serverStatus.ResourceId : device.ParentId;
			DeviceModelId = device.ModelId;
			// Host and port are filled only when the device's config flags include connection
			// details; otherwise they stay null.
			if (device.ConfigFlags.HasFlag(CentralServer.DeviceModelCapabilities.HasConnectionDetails))
			{
				Host = device.Host;
				Port = device.Port;
			}

            if (serverStatus != null)
			{
				// Takes the OA date, nulls it if invalid or zero, then converts it from server
				// time to UI time.
				StatusTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.ConvertToNullIfInvalidOrZero(ConversionHelpers.FromAODate(serverStatus.StatusTime)));
			}

			if (deviceStatus != null)
			{
				// A non-zero update result sets Information to the result text plus the code in
				// hex, and the row becomes Critical. Zero gives Success and leaves Information
				// null.
				if (deviceStatus.ConfigurationUpdateResult != 0)
				{
					Information = string.Format(Properties.Resources.DevicesTableItem_Not_connected_Format,
					deviceStatus.ConfigurationUpdateResultText, deviceStatus.ConfigurationUpdateResult.FormatWith(Globals.Formatters.HexFormatter));	
				}
				Status = deviceStatus.ConfigurationUpdateResult == 0 ? TableItemStatus.Success : TableItemStatus.Critical;					
			}
			else
			{
				// With no device status, a parent id of 0 gives Unknown and any other parent id
				// gives Disabled.
				Status = device.ParentId == 0 ? TableItemStatus.Unknown : TableItemStatus.Disabled;
			}
		}

        public int DeviceModelId { get; private set; }

        public string Host { get; private set; }

        public string Information { get; private set; }
        public int? Port { get; private set; }

        public int ServerId { get; private set; }

        public DateTime? StatusTime { get; private set; }

        public CentralServer.Device Device { get; private set; }
    }
}

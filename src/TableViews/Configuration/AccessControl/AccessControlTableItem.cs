/*
 * Turns several access-control config kinds into one table row type. Controller configs
 * (AccessControlConfig, BolidOrionConfig) fill in type, host and port. Door, zone, partition and
 * output configs fill in only AccessControlId, the id of the controller they belong to.
 * GetAccessControlId gives the owning controller id for either kind of row.
 */
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.AccessControl
{
	public class AccessControlTableItem : ResourceTableItem
	{
		public AccessControlTableItem(AccessControlConfig config)
			: base(config)
		{
			AccessControlType = config.AccessControlType;
			Host = config.Host;
			// A stored port of 0 is read as unset and kept as null instead of 0.
			Port = config.Port == 0 ? (int?)null : config.Port;
		}

		public AccessControlTableItem(DoorConfig config)
			: base(config)
		{
			AccessControlId = config.AccessControlId;
		}

		public AccessControlTableItem(SecurityZoneConfig config)
			: base(config)
		{
			AccessControlId = config.AccessControlId;
		}

		public AccessControlTableItem(SecurityPartitionConfig config)
			: base(config)
		{
			AccessControlId = config.AccessControlId;
		}

		public AccessControlTableItem(SecurityOutputConfig config)
			: base(config)
		{
			AccessControlId = config.AccessControlId;
		}

		public AccessControlTableItem(BolidOrionConfig config)
			: base(config)
		{
			AccessControlType = config.AccessControlType;
			Host = config.Host;
			Port = config.Port == 0 ? (int?)null : config.Port;
		}

		public AccessControlTypes? AccessControlType { get; private set; }

		public int? AccessControlId { get; }

		public int GetAccessControlId()
		{
			// A BolidOrion row is its own controller, so its Id is returned. Any other row returns
			// AccessControlId, or 0 when that is null, which happens for a row built from
			// AccessControlConfig.
			return ItemType == ResourceType.BolidOrion ? Id : AccessControlId ?? 0;
		}

		public string Host { get; }
		
		public int? Port { get; }
	}
}

/*
 * Holds the device values a bulk edit reads and writes, with flags that say whether the model and
 * parent may be changed.
 */
namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public class DeviceBulkData
	{
		#region Properties

		public int? ModelId { get; set; }

		public bool CanChangeParentId { get; set; }

		public int? ParentId { get; set; }

		public bool IsNetwork { get; set; }

		public string Host { get; set; }

		public int? Port { get; set; }

		public bool? SecureConnection { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public int Count { get; set; }

		public bool CanChangeModel { get; set; }

		public int ChannelCount { get; set; }

		#endregion
	}
}

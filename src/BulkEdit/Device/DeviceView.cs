/*
 * An auto-sizing multi-detail page view for the device bulk edit.
 */
namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public partial class DeviceView : Garvanex.Shell.Views.MultiDetailPageView
	{
		#region Constructors

		public DeviceView()
		{
			InitializeComponent();
		}

		#endregion
	}
}

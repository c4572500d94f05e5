namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public partial class DeviceView : Csc.Views.BulkEdit.MultiDetailPageView
	{
		#region Constructors

		/// <summary>
		/// Sizes itself to its content through AutoSize with GrowAndShrink.
		/// </summary>
		public DeviceView()
		{
			InitializeComponent();
		}

		#endregion
	}
}

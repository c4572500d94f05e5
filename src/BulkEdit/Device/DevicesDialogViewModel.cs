/*
 * Dialog view model for the device bulk edit; it sets the caption and icon and creates the
 * DeviceViewModel used as its multi-page view model.
 */
using System.Drawing;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public class DevicesDialogViewModel : MultiPageDialogViewModel
	{
		#region Constructors

		public DevicesDialogViewModel()
		{
			Caption = Properties.Resources.BulkEdit;
			MultiPageViewModel = new DeviceViewModel();
		}

		#endregion Constructors

		#region Properties

		public DeviceViewModel DeviceViewModel
		{
			get
			{
				// The cast holds while MultiPageViewModel is still the DeviceViewModel set in the
				// constructor.
				return (DeviceViewModel)MultiPageViewModel;
			}
		}

		public override Bitmap IconBitmap
		{
			get { return Images.icon_16_devices; }
		}

		#endregion Properties
	}
}

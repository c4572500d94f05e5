/*
 * Dialog view model captioned "Cloud connector", with a server connections icon and an apply
 * command.
 */
using Csc.Views;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	public class CloudConnectorDialogViewModel : MultiPageDialogViewModel
	{

		public override System.Drawing.Bitmap IconBitmap => Images.icon_16_server_connections;


		public CloudConnectorDialogViewModel()
		{
			Caption = "Cloud connector";

			RegisterApplyCommand();
		}


	}
}

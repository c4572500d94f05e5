using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using System.Security.Permissions;
using Csc.Resources;
using System.Drawing;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
	/// <summary>
	/// A class representing the view model for AutomatedBackupConfigurationDialogViewModel.
	/// </summary>
	public class AutomatedBackupConfigurationDialogViewModel : MultiPageDialogViewModel
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AutomatedBackupConfigurationDialogViewModel()
		{
			// Caption and the apply command are set in the constructor, so both are in place
			// before the dialog is shown.
			Caption = Properties.Resources.AutomatedBackupConfigurationViewModel_Caption;

			// Apply is the only command this class registers itself. The other page handling is
			// inherited from MultiPageDialogViewModel.
			RegisterApplyCommand();
		}

		/// <summary>
		/// Gets the icon bitmap.
		/// </summary>
		public override Bitmap IconBitmap => Images.icon_16_details;
	}
}

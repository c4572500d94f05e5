using Csc.Infrastructure.Bindings;
using Garvanex.Controls.UiCommands.DialogCommands;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Serialization.Serializables.Application;
using System.Security.Permissions;
using Csc.Infrastructure.BusinessLogic;
using Garvanex.Shell.Executables.Command.Commands.AutomatedBackup;
using Garvanex.Controls.Dialogs;
using Csc.Infrastructure.Reflection;
using Garvanex.Shell.BusinessLogic;
using Garvanex.Controls.UiCommands.Base;
using Garvanex.Shell.ViewModelLocator;
using Csc.Resources;
using System.Drawing;
using Garvanex.Shell.AutomatedBackups;
using Garvanex.Shell.Executables.Command.Commands.SystemUpgrades;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using Csc.Infrastructure.DataBindings.TwinBindings;
using Csc.Infrastructure.Helpers;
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

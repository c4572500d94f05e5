/*
 * Backs the general settings page with one command that forgets every remembered dialog result.
 * The command can run only while a console application exists and holds at least one result.
 * Running it clears the results, saves the emptied settings, shows an information box and then
 * calls Update. Parent is kept as given and not used here.
 */
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.Settings
{
    /// <summary>
    /// The general page of the settings dialog: it forgets the answers remembered for dialogs
    /// (the dialog settings), so those dialogs ask again.
    /// </summary>
    [View(typeof(GeneralSettingsPageView))]
    public class GeneralSettingsPageViewModel : PageViewModel
    {
        public GeneralSettingsPageViewModel(SettingsViewModel parent)
        {
            Parent = parent;
            ResetDialogSettingsCommand = new HardCommand(ExecuteResetDialogSettingsCommand, CanExecuteResetDialogSettingsCommand);
        }

        public SettingsViewModel Parent { get; }

        public ICommand ResetDialogSettingsCommand { get; }

        private bool CanExecuteResetDialogSettingsCommand()
        {
            // Without a console application, ?. gives a null count and null > 0 is false, so the
            // command stays disabled.
            return Globals.ConsoleApplication?.DialogSettings.DialogResults.Count > 0;
        }

        private void ExecuteResetDialogSettingsCommand()
        {
            var dialogSettings = Globals.ConsoleApplication.DialogSettings;
            dialogSettings.DialogResults.Clear();
            dialogSettings.Save();
            DialogUtils.ShowInformation(Resources.GeneralSettignsPageViewModel_ResetDialogSettings,
                                        Resources.GeneralSettignsPageViewModel_ResetDialogSettings_Description,
                                        Resources.Dialog_Caption_Information,
                                        MessageBoxIcon.Information);
            Update();
        }
    }
}

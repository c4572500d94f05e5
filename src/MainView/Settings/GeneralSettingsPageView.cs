/*
 * Builds a page with one auto-sized button at (12, 12) and ties that button to the reset command
 * of a bound GeneralSettingsPageViewModel. Unbinding clears every control binding the page holds,
 * and the view model type is recorded at the end of the constructor.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.Settings
{
    /// <summary>
    /// The view of <see cref="GeneralSettingsPageViewModel"/>: the button that resets the dialog
    /// settings.
    /// </summary>
    public class GeneralSettingsPageView : CscXtraView
    {
        private readonly CscSimpleButton _resetDialogSettings;

        public GeneralSettingsPageView()
        {
            // Layout stays suspended while the button is created and added, and is then resumed
            // and performed once.
            SuspendLayout();
            _resetDialogSettings = new CscSimpleButton
            {
                Name = "_resetDialogSettings",
                Text = Resources.GeneralSettignsPageViewModel_ResetDialogSettings,
                AutoSize = true,
                Location = new System.Drawing.Point(12, 12)
            };
            Controls.Add(_resetDialogSettings);
            Name = "GeneralSettingsPageView";
            ResumeLayout(false);
            PerformLayout();

            ViewModelType = typeof(GeneralSettingsPageViewModel);
        }

        protected override void BindViewModel()
        {
            // The cast throws if a view model of any other type is bound.
            var model = (GeneralSettingsPageViewModel)ViewModel;
            ControlBindings.AddCommandBinding(_resetDialogSettings, model.ResetDialogSettingsCommand);
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }
    }
}

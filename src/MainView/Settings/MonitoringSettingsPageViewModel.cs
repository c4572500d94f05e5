/*
 * Edits the monitoring page settings and offers a one-shot reset of ignored warnings. Load
 * converts the stored values into the editable properties, and Save converts them back into the
 * application settings; the stored interval is 1000 times the edited one. A rule registered in the
 * constructor limits AutoRefreshInterval to the range 0 to 3600. The reset command acts on the
 * console application's monitoring settings directly instead of going through Save.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Views;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.MainView.Settings
{
    [View(typeof(MonitoringSettingsPageView))]
    public class MonitoringSettingsPageViewModel : PageViewModel
    {
        #region Construction

        public MonitoringSettingsPageViewModel(SettingsViewModel parent)
        {
            Parent = parent;

            ResetMonitoringWarningsCommand = new HardCommand(ExecuteResetMonitoringWarningsCommand);
            
            // The bounds apply to the edited value, so the largest stored interval is 3600 * 1000
            // = 3600000, well within int range.
            AddValidationRule(() => AutoRefreshInterval, () => this, x => x.AutoRefreshInterval.IsInRange(0, 3600),
                              x => string.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 3600));
        }

        #endregion Construction

        #region Properties

        public SettingsViewModel Parent { get; }

        public ICommand ResetMonitoringWarningsCommand { get; }

        [TrackChanges]
        public bool ShowMonitoringWarnings
        {
            get { return _showMonitoringWarnings; }
            set { SetProperty2(ref _showMonitoringWarnings, value, nameof(ShowMonitoringWarnings)); }
        }
        private bool _showMonitoringWarnings;

        [TrackChanges]
        public int AutoRefreshInterval
        {
            get { return _autoRefreshInterval; }
            set { SetProperty2(ref _autoRefreshInterval, value, nameof(AutoRefreshInterval)); }
        }
        private int _autoRefreshInterval;

        #endregion Properties

        #region Methods

        public override void Load()
        {
            ShowMonitoringWarnings = Shell.Properties.Settings.Default.ShowMonitoringWarnings;            
            // Integer division truncates: a stored 30000 loads as 30, and 1500 loads as 1, which
            // Save then writes back as 1000.
            AutoRefreshInterval = Shell.Properties.Settings.Default.AutoRefreshInterval / 1000;

            ResetChanges();
            Update();
        }

        public override void Save()
        {            
            Shell.Properties.Settings.Default.ShowMonitoringWarnings = ShowMonitoringWarnings;
            Shell.Properties.Settings.Default.AutoRefreshInterval = AutoRefreshInterval * 1000;
        }

        private void ExecuteResetMonitoringWarningsCommand()
        {
            // Passing null to SetIgnoredWarnings and calling Save takes effect immediately,
            // outside the dialog's Apply and Cancel. The refresh request that follows uses Reset =
            // false.
            Globals.ConsoleApplication.MonitoringSettings.SetIgnoredWarnings(null);
            Globals.ConsoleApplication.MonitoringSettings.Save();
            Globals.Events.OnRefreshRequested(new Events.RefreshRequestedEventArgs { Reset = false });
            DialogUtils.ShowInformation(Resources.GeneralSettignsPageViewModel_ResetMonitorWarningSettings,
                                        Resources.GeneralSettignsPageViewModel_ResetMonitorWarningSettings_Description,
                                        Resources.Dialog_Caption_Information,
                                        MessageBoxIcon.Information);
            Update();
        }

        #endregion Methods
    }
}

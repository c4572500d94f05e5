/*
 * Holds the single cyber-security page setting. Load copies ShowCyberSecurityWarnings from the
 * application settings into the tracked property, and Save writes it back into the in-memory
 * settings. Writing to the store is left to SettingsViewModel.Apply, which calls
 * Settings.Default.Save, while its Cancel reloads and drops the written value.
 */
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.MainView.Settings
{
    [View(typeof(CyberSecuritySettingsPageView))]
    public class CyberSecuritySettingsPageViewModel : PageViewModel
    {
        #region Construction

        /// <summary>
        /// Parent is the owning SettingsViewModel, which creates this page and subscribes to its
        /// PropertyChanged.
        /// </summary>
        public CyberSecuritySettingsPageViewModel(SettingsViewModel parent)
        {
            Parent = parent;
        }

        #endregion Construction

        #region Properties
        
        public SettingsViewModel Parent { get; }

        [TrackChanges]
        public bool ShowCyberSecurityWarnings
        {
            get { return _showCyberSecurityWarnings; }
            set { SetProperty2(ref _showCyberSecurityWarnings, value, nameof(ShowCyberSecurityWarnings)); }
        }
        private bool _showCyberSecurityWarnings;



        #endregion Properties

        #region Methods

        public override void Load()
        {
            ShowCyberSecurityWarnings = Shell.Properties.Settings.Default.ShowCyberSecurityWarnings;

            ResetChanges();
            Update();
        }

        public override void Save()
        {
            Shell.Properties.Settings.Default.ShowCyberSecurityWarnings = ShowCyberSecurityWarnings;
        }
        #endregion Methods
    }
}

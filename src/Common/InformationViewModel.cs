/*
 * Carries a caption and text for display plus two commands that switch the saved
 * ShowRestrictedFeatures setting. Each command writes the setting, saves it and raises a refresh
 * request. The can-execute checks read the same setting, so only one of the two commands is
 * enabled at a time.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common
{
    public class InformationViewModel : CommandViewModel
    {
        public InformationViewModel(string caption, string content)
        {
            this.HideRestrictedFeaturesCommand = new HardCommand(ExecuteHideRestrictedFeaturesCommand, CanExecuteHideRestrictedFeaturesCommand);
            this.ShowRestrictedFeaturesCommand = new HardCommand(ExecuteShowRestrictedFeaturesCommand, CanExecuteShowRestrictedFeaturesCommand);
            Caption = caption;
            Content = content;
        }


        private bool CanExecuteHideRestrictedFeaturesCommand()
        {
            return Properties.Settings.Default.ShowRestrictedFeatures;
        }

        private void ExecuteHideRestrictedFeaturesCommand()
        {
            Properties.Settings.Default.ShowRestrictedFeatures = false;
            Properties.Settings.Default.Save();
            // Saving first means the refresh sees the new setting.
            Globals.Events.OnRefreshRequested(new Events.RefreshRequestedEventArgs());
        }

        private bool CanExecuteShowRestrictedFeaturesCommand()
        {
            return !Properties.Settings.Default.ShowRestrictedFeatures;
        }

        private void ExecuteShowRestrictedFeaturesCommand()
        {
            Properties.Settings.Default.ShowRestrictedFeatures = true;
            Properties.Settings.Default.Save();
            Globals.Events.OnRefreshRequested(new Events.RefreshRequestedEventArgs());
        }

        [NotifyPropertyChanged(false)]
        public string Caption { get; private set; }

        [NotifyPropertyChanged(false)]
        public string Content { get; private set; }

        public ICommand HideRestrictedFeaturesCommand { get; }

        public ICommand ShowRestrictedFeaturesCommand { get; }
    }
}

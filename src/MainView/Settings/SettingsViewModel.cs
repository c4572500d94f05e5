/*
 * Builds the settings dialog's navigation and pages: one nav group, then three nav items, each
 * paired with a page view model for general, monitoring and cyber-security settings. Each page's
 * PropertyChanged triggers UpdateState on this model. Apply saves the application settings and
 * requests a refresh. Cancel reloads them, discarding values the pages wrote that were never
 * saved.
 */
using Garvanex.Controls.NavBar;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Controls;
using System.ComponentModel;
using Garvanex.Shell.Views.TableViews;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.Settings
{
    public class SettingsViewModel : MultiPageViewModel
    {
        #region Construction

        public SettingsViewModel()
        {
            //navigation bar
            Groups.Add(new NavBarGroupViewModel() { Image = ImageHelper.GetImage16(ImageType.Settings), Text = Resources.SettingsViewModel_Caption });

            //generic settings
            Items.Add(new NavBarItemViewModel() { Text = Resources.SettingsPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.Settings], Group = Groups[0], Value = SettingsType.Generic });
            // Pages link to nav items by index, so each Items.Add must come before the matching
            // Pages.Add, and the indexes 0, 1 and 2 must follow insertion order.
            Pages.Add(new GeneralSettingsPageViewModel(this) { NavBarItem = Items[0] });

            //monitoring
            Items.Add(new NavBarItemViewModel() { Text = Resources.CategoryType_Monitoring, Image = UiGlobals.ImageStore16[ImageType.AlarmsDevice], Group = Groups[0], Value = SettingsType.Monitoring });
            Pages.Add(new MonitoringSettingsPageViewModel(this) { NavBarItem = Items[1] });

            // The feature check runs only once, here. It controls just the nav item's visibility;
            // the cyber-security page is added either way.
            Items.Add(new NavBarItemViewModel() { Text = Resources.Text_CyberSecurity, Image = UiGlobals.ImageStore16[ImageType.CyberSecurity], Group = Groups[0], Value = SettingsType.CyberSecurity ,IsVisible = new FeatureRestriction(Feature.CyberSecurityFeature).CheckAccess()});
            Pages.Add(new CyberSecuritySettingsPageViewModel(this) { NavBarItem = Items[2] });



            foreach (var pageViewModel in Pages)
                pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
        }

        #endregion Construction              
        
        #region Methods

        public override bool Apply()
        {
            Shell.Properties.Settings.Default.Save();
            Globals.Events.OnRefreshRequested(new Events.RefreshRequestedEventArgs());
            return true;
        }

        public override void Cancel()
        {
            Shell.Properties.Settings.Default.Reload();
        }

        #endregion Methods

        #region EventHandlers

        void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateState();
        }

        #endregion EventHandlers
    }
}

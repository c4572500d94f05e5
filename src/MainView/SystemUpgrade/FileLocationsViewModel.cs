/*
 * Sets up the view model for a single-page dialog: one navigation group, one navigation item
 * inside it, and one page bound to that item. Each page's property changes are routed to
 * UpdateState, so the dialog state is recomputed whenever a page changes.
 */
#region Using Directives
using Csc.Views;
using Garvanex.Controls.NavBar;
using System.ComponentModel;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Csc.Data;
#endregion

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class FileLocationsViewModel : MultiPageViewModel
    {
        #region Constructors

        public FileLocationsViewModel()
        {
            this.Groups.Add(new NavBarGroupViewModel
                            {
                                Image = ImageHelper.GetImage16(ImageType.Settings),
                                Text = Resources.UpgradeSettingsViewModel_Caption
                            });

            // Group = Groups[0] works only because the group was added first.
            this.Items.Add(new NavBarItemViewModel
            {
                Text = Resources.UpgradeSettingsPageViewModel_Text,
                Image = Garvanex.Controls.UiGlobals.ImageStore16[ImageType.Upgrade],
                Group = this.Groups[0],
                Value  = 1
            });
    
            var page = BaseFileLocationsPageViewModel.CreateViewModel(false);
            // The page is linked to the first item, so the item has to be added before the page is
            // created and wired.
            page.NavBarItem = this.Items[0];
            this.Pages.Add(page);

            foreach (var pageViewModel in Pages)
            {
                pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
            }
        }

        #endregion Constructors

        #region Methods

        void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateState();
        }

        #endregion Methods
    }
}

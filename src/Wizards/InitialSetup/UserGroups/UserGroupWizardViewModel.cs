/*
 * Builds a three-page wizard view model for a user group, where each page is paired with a
 * navigation bar item under one shared group. The constructor takes the given dataset or creates
 * an empty one, mirrors its user group rows into a binding list, then adds each item and page in
 * step. Change tracking is set to report the wizard as changed at all times.
 */
using System.ComponentModel;
using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    /// <summary>
    /// Defines the <see cref="UserGroupWizardViewModel" /> type.
    /// </summary>
    public class UserGroupWizardViewModel : MultiPageViewModel
    {
        #region Construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="UserGroupWizardViewModel"/> class.
        /// </summary>
        /// <param name="dataSet">The dataset</param>
        public UserGroupWizardViewModel(CsObjectDataSet dataSet = null)
        {
            // Initialize the data sets
            DataSet = dataSet ?? new CsObjectDataSet();

            // Created after DataSet is assigned, because the synchronizer on the next line reads
            // DataSet.UserGroups.
            UserGroups = new BindingList<UserGroupTableItem>();
            // Links DataSet.UserGroups rows to UserGroups items; only Start is called, and no
            // reference to the synchronizer is kept here.
            new ObservableCollectionBindingListSynchronizer<ICsObjectRow<CentralServer.UserGroup>, UserGroupTableItem>(DataSet.UserGroups, UserGroups).Start();

            // Group initialize
            Groups.Add(new NavBarGroupViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.Root_Users),
                Text = Resources.UserGroupWizardViewModel_Caption,
            });

            // Administration
            Items.Add(new NavBarItemViewModel
            {
                Text = Resources.UserGroupDetailPageViewModel_Text,
                Image = UiGlobals.ImageStore16[ImageType.User],
                Group = Groups[0],
                Value = 0
            });
            // Items[0] exists because the item was added just above; each page is attached to the
            // item at the matching index, and Value carries that index (0, 1, 2).
            Pages.Add(new UserGroupDetailPageViewModel(this) { NavBarItem = Items[0] });

            // Resources
            Items.Add(new NavBarItemViewModel
            {
                Text = Resources.UserGroupResourcesPageViewModel_Text,
                Image = UiGlobals.ImageStore16[ImageType.Module_Resources],
                Group = Groups[0],
                Value = 1
            });
            Pages.Add(new UserGroupResourcesPageViewModel(this) { NavBarItem = Items[1] });

            // Administration permissions
            Items.Add(new NavBarItemViewModel
            {
                Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile,
                Image = UiGlobals.ImageStore16[ImageType.Module_Admin],
                Group = Groups[0],
                Value = 2
            });
            Pages.Add(new UserGroupAdminPermissionsPageViewModel(this) { NavBarItem = Items[2] });
            
            // The delegate ignores all edits and returns true, so the wizard always counts as
            // changed.
            RegisterGetIsChangedDelegate(() => true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the user group dataset.
        /// </summary>
        /// <value>
        /// The data set.
        /// </value>
        public CsObjectDataSet DataSet { get; private set; }

        /// <summary>
        /// The binding-list view of DataSet.UserGroups, filled by the synchronizer started in the
        /// constructor.
        /// </summary>
        public BindingList<UserGroupTableItem> UserGroups { get; private set; }

        #endregion
    }
}

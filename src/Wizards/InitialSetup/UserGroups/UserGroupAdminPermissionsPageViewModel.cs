/*
 * Builds the state for the user-group admin-permissions page from the parent wizard. It holds a
 * list model over the wizard's user groups and a permission model over the wizard's data set.
 * Whenever the list's current item changes, the selected group is pushed into the permission
 * model.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups {
    using System;
    using Garvanex.Shell.Views.Wizards.InitialSetup.Users;
    using Csc.Views;

    [View(typeof(UserGroupAdminPermissionsPageView))]
    public class UserGroupAdminPermissionsPageViewModel : PageViewModel {
        /// <summary>
        /// The parent's UserGroups and DataSet references are read only once here, so parent must
        /// not be null.
        /// </summary>
        public UserGroupAdminPermissionsPageViewModel(UserGroupWizardViewModel parent) {
            ListViewModel = new ListViewModel<UserGroupTableItem>(parent.UserGroups);
            UserAdminPermissionViewModel = new UserAdminPermissionViewModel(parent.DataSet);
            ListViewModel.CurrentChanged += ListViewModel_CurrentChanged;
        }

        #region Properties

        public ListViewModel<UserGroupTableItem> ListViewModel { get; private set; }
        public UserAdminPermissionViewModel UserAdminPermissionViewModel { get; private set; }

        #endregion


        private void ListViewModel_CurrentChanged(object sender, EventArgs e) {
            // When no row is current, the null-conditional sets Current to null.
            UserAdminPermissionViewModel.Current = ListViewModel.Current?.UserGroup;
        }
    }
}

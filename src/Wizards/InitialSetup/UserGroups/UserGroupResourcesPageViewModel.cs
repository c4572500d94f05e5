/*
 * Page model that pairs a list of the wizard's user groups with a resources view model over the
 * parent's data set. Whenever the list's current row changes, the resources view model is pointed
 * at that row's UserGroup, or at null when no row is current.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    [View(typeof(UserGroupResourcesPageView))]
    public class UserGroupResourcesPageViewModel : PageViewModel
    {
        public UserGroupResourcesPageViewModel(UserGroupWizardViewModel parent)
        {
            ListViewModel = new ListViewModel<UserGroupTableItem>(parent.UserGroups);
            // Built over the whole data set; the group it shows is chosen only through Current.
            ResourcesViewModel = new UserGroupResourcesViewModel(parent.DataSet);
            ListViewModel.CurrentChanged += ListViewModelOnCurrentChanged;
        }

        public ListViewModel<UserGroupTableItem> ListViewModel { get; private set; }
        public UserGroupResourcesViewModel ResourcesViewModel { get; private set; }

        void ListViewModelOnCurrentChanged(object sender, EventArgs eventArgs) { ResourcesViewModel.Current = ListViewModel.Current == null ? null : ListViewModel.Current.UserGroup; }
    }
}

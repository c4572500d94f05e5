/*
 * Links the wizard's user list to a relations editor over the wizard's data set. Each time the
 * list's current item changes, the relations view model gets that item's User, or null when
 * nothing is current.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    [View(typeof(UserRelationsPageView))]
    public class UserRelationsPageViewModel : PageViewModel
    {
        public UserRelationsPageViewModel(UserWizardViewModel parent)
        {
            ListViewModel = new ListViewModel<UserTableItem>(parent.Users);
            RelationsViewModel = new UserRelationsViewModel(parent.DataSet);

            ListViewModel.CurrentChanged += ListViewModel_CurrentChanged;
        }

        public ListViewModel<UserTableItem> ListViewModel { get; private set; }

        public UserRelationsViewModel RelationsViewModel { get; private set; }

        private void ListViewModel_CurrentChanged(object sender, EventArgs e)
        {
            RelationsViewModel.Current = ListViewModel.Current != null
                ? ListViewModel.Current.User
                : null;
        }
    }
}

/*
 * Gives the wizard's user table a typed view model and passes the user list straight to its base.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    using System.ComponentModel;

    public class UserTableViewModel : WizardTableViewModel<UserTableItem> {
        public UserTableViewModel(BindingList<UserTableItem> itemsSource) : base(itemsSource) {
        }
    }
}

/*
 * Table view model for user group items; all of its behaviour is inherited from
 * WizardTableViewModel over the given list.
 */
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupTableViewModel: WizardTableViewModel<UserGroupTableItem>
    {
        public UserGroupTableViewModel(BindingList<UserGroupTableItem> itemsSource): base(itemsSource)
        {
            
        }
    }
}

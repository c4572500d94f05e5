/*
 * Grid selector view model whose item list holds exactly the external user groups given to the
 * constructor, in the order they are enumerated.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class ExternalUserGroupGridSelectorViewModel : GridSelectorViewModelBase<ExternalUserGroup>
    {
        #region Constructors and Destructor

        public ExternalUserGroupGridSelectorViewModel(IEnumerable<ExternalUserGroup> externalUserGroups)
        {
            // List-changed events are suspended while the list is cleared and refilled, so a bound
            // grid is not notified once for each added group.
            using (Items.SuspendListChangedEvents(true))
            {
                Items.Clear();
                foreach (var ldapUserGroup in externalUserGroups)
                {
                    Items.Add(ldapUserGroup);
                }
            }
        }

        #endregion
    }
}

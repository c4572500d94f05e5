using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class AuditPolicyViewModel
    {
        /// <summary>
        /// The selection is compared with the loaded state by a delegate, so a change of the list
        /// refreshes the change state and validation.
        /// </summary>
        private void Events_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateState();
        }
    }
}

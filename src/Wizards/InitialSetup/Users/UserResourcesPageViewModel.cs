using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    /// <summary>
    /// Class UserResourcesPageViewModel.
    /// </summary>
    [View(typeof(UserResourcesPageView))]
    public class UserResourcesPageViewModel : PageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserResourcesPageViewModel" /> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public UserResourcesPageViewModel(UserWizardViewModel parent)
        {
            // Both view models work on the wizard's shared data set, so permission edits land in
            // the same set the wizard uses.
            ListViewModel = new ListViewModel<UserTableItem>(parent.Users);
            ResourcesViewModel = new UserResourcesViewModel(parent.DataSet);

            // Choosing a user rebuilds that user's resource list and picks a default resource.
            ListViewModel.CurrentChanged += ListViewModel_CurrentChanged;
        }

        /// <summary>
        /// Gets the list view model.
        /// </summary>
        /// <value>The list view model.</value>
        public ListViewModel<UserTableItem> ListViewModel { get; private set; }

        /// <summary>
        /// Gets the resources view model.
        /// </summary>
        /// <value>The resources view model.</value>
        public UserResourcesViewModel ResourcesViewModel { get; private set; }

        /// <summary>
        /// ListViewModel_CurrentChanged.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <seealso cref="EventArgs"/> instance containing the event data.</param>
        private void ListViewModel_CurrentChanged(object sender, EventArgs e)
        {
            // With no row selected, Current becomes null and the resource list empties.
            ResourcesViewModel.Current = ListViewModel.Current != null ? ListViewModel.Current.User : null;
        }
    }
}

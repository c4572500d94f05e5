using Garvanex.Controls.Controls;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    /// <summary>
    /// UserResourcesPageView.
    /// </summary>
    public partial class UserResourcesPageView : CscXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserResourcesPageView"/> class.
        /// </summary>
        public UserResourcesPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the page view model.
        /// </summary>
        /// <value>The page view model.</value>
        public UserResourcesPageViewModel PagePageViewModel
        {
            get { return (UserResourcesPageViewModel)ViewModel; }
        }

        /// <summary>
        /// Override to bind a view model to a window.
        /// This will be called before the view model is displayed.
        /// </summary>
        protected override void BindViewModel()
        {
            _listView.ViewModel = PagePageViewModel.ListViewModel;
            _resourcesView.ViewModel = PagePageViewModel.ResourcesViewModel;

            // The search text filters only the resources view, not the user list.
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _resourcesView.Search(e.SearchString);
        }

        /// <summary>
        /// Override to unbind a view model from a window.
        /// This will be called before the view is closed.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Detaching the view models and the search handler stops the header and the child
            // views from holding on to this page.
            _listView.ViewModel = null;
            _resourcesView.ViewModel = null;

            _header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;

            // Clears the remaining control bindings made for this view model.
            ControlBindings.Clear();
        }
    }
}

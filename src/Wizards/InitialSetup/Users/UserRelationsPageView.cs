/*
 * Pairs a user list with a group selector, each getting its view model from the page view model.
 * Header search text goes to the selector's Search, not to the list.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public partial class UserRelationsPageView : CscXtraView
    {
        public UserRelationsPageView()
        {
            InitializeComponent();
        }

        public UserRelationsPageViewModel PagePageViewModel
        {
            get { return (UserRelationsPageViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            _listView.ViewModel = PagePageViewModel.ListViewModel;

            _resourcesView.ViewModel = PagePageViewModel.RelationsViewModel;

            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _resourcesView.Search(e.SearchString);
        }

        /// <summary>
        /// Reverses BindViewModel and detaches the search handler so that rebinding doesn't
        /// subscribe it twice, then clears ControlBindings.
        /// </summary>
        protected override void UnbindViewModel()
        {
            _listView.ViewModel = null;

            _resourcesView.ViewModel = null;

            _header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;

            ControlBindings.Clear();
        }
    }
}

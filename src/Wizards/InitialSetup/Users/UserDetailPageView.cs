/*
 * Shows the user table and the user editor together and gives each its part of the page view
 * model. The table's create button is bound to the page's create command, and header search text
 * filters the table.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public partial class UserDetailPageView : CscXtraView
    {
        public UserDetailPageView()
        {
            InitializeComponent();
        }

        public UserDetailPageViewModel PagePageViewModel
        {
            get { return (UserDetailPageViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            _tableView.ViewModel = PagePageViewModel.TableViewModel;
            _editorView.ViewModel = PagePageViewModel.EditorViewModel;

            ControlBindings.AddCommandBinding(_tableView.CreateButton, PagePageViewModel.CreateCommand);

            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        /// <summary>
        /// Forwards each search text change to the table view model's Search.
        /// </summary>
        void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _tableView.UserTableViewModel.Search(e.SearchString);
        }

        /// <summary>
        /// Undoes BindViewModel. The child views lose their view models, the search handler is
        /// detached so a later bind doesn't subscribe it twice, and command bindings are cleared.
        /// </summary>
        protected override void UnbindViewModel()
        {
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;

            _header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;

            ControlBindings.Clear();
        }
    }
}

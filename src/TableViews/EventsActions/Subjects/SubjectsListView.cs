/*
 * Shows the subjects page as a read-only, multi-select grid below a header with a search box and a
 * command strip holding a New query button. The constructor builds the designer controls and then
 * sets up the grid's columns and options. Search text typed in the header goes to the bound
 * SubjectsPageViewModel's ResourcesGridViewModel. Unbinding clears the control bindings and the
 * grid's data sources.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public partial class SubjectsListView : CscXtraView
    {
        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;
        private readonly GridViewShortKeyHandler _gridViewShortKeyhandler;

        public SubjectsListView()
        {
            InitializeComponent();
            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewShortKeyhandler = new GridViewShortKeyHandler(_gridView);
            // Columns come from ResourceTableItem, the item type that TestMultiPageViewModel
            // passes to ResourcesGridViewModel.Refresh.
            _gridViewBinder.AddResourceColumns< ResourceTableItem>();
            _gridView.DefaultUi();
            _gridView.Readonly()
                .MultiSelect()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);
            _gridViewHandler = new GridViewHandler(_gridView);
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;

            ViewModelBinding += Control_ViewModelBinding;
            ViewModelUnbinding += Control_ViewModelUnbinding;
        }


        private void Control_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Both the grid and the handler drop their data source, so the view keeps no rows from
            // the old view model.
            ControlBindings.Clear();
            _grid.DataSource = null;
            _gridViewHandler.DataSource = null;
        }
               
        private void GridViewModel_Refreshed(object sender, System.EventArgs e)
        {
            _grid.SafeInvoke(() => _grid.RefreshDataSource());
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // The cast throws if another type of view model is bound; a null ViewModel passes
            // through, and the ?. below skips the search.
            var viewModel = (SubjectsPageViewModel)ViewModel;
            viewModel?.ResourcesGridViewModel.Search(e.SearchString);
        }
    }
}

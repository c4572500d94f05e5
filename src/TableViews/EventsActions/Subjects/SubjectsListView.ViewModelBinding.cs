using System;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public partial class SubjectsListView
    {
        /// <summary>
        /// Shows the rows of the page's grid model and redraws the grid whenever the model is
        /// refreshed; unbinding clears both data sources again.
        /// </summary>
        private void Control_ViewModelBinding(object sender, EventArgs e)
        {
            var gridViewModel = ((SubjectsPageViewModel)ViewModel).ResourcesGridViewModel;

            _grid.DataSource = gridViewModel.Items;
            _gridViewHandler.DataSource = gridViewModel;
            gridViewModel.Refreshed += GridViewModel_Refreshed;
        }
    }
}

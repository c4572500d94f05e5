/*
 * Shows a folder's resources in a grid under a header that has a search box and a refresh button,
 * and wires those controls to a FolderResourcesPageViewModel once one is bound. Text typed in the
 * header's search box filters the grid, and outside callers search by filling in that same box.
 */
using System;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    /// <summary> User interface for folder resources page</summary>
    public partial class FolderResourcesPageView : CscXtraView, ISearchable
    {
        public FolderResourcesPageView()
        {
            // Must run first, because the designer code creates _header, _refresh and
            // _resourcesGrid, which the lines below use.
            InitializeComponent();

            // The cast in the binding handler assumes the bound view model is of this type.
            ViewModelType = typeof (FolderResourcesPageViewModel);
            ViewModelBinding += FolderResourcesPageView_ViewModelBinding;

            // Replaces the designer's fixed header text with the localized resource string.
            _header.Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Resources;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _resourcesGrid.Search(e.SearchString);
        }

        private void FolderResourcesPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (FolderResourcesPageViewModel) ViewModel;
            // The refresh button runs the view model's RefreshCommand.
            ControlBindings.AddCommandBinding(_refresh, vm, x => x.RefreshCommand, BindingOptions.EnableAuto, BindingOptions.Button);

            // The grid control gets the table's Items list, while the view handler gets the whole
            // table object.
            _resourcesGrid.GridControl.DataSource = vm.ResourceTable.Items;
            _resourcesGrid.GridViewHandler.DataSource = vm.ResourceTable;
        }

        #region ISearchable Members

        public void Search(string criteria)
        {
            // Goes through the header's search box, so the box shows the same criteria that filter
            // the grid.
            _header.SearchControl.SearchText = criteria;
        }

        #endregion
    }
}

/*
 * Hosts the folder tree and the folder resource list side by side in a split container. It passes
 * each child the matching part of a FoldersTreeViewModel2 when a view model is bound, and clears
 * both when it is unbound.
 */
using System;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    public partial class FoldersTreeView2 : Garvanex.Controls.Controls.CscXtraView, IProvideDefaultViewModel
    {
        public FoldersTreeView2()
        {
            InitializeComponent();

            base.ViewModelType = typeof(FoldersTreeViewModel2);
            base.ViewModelBinding += FoldersTreeView2_ViewModelBinding;
            base.ViewModelUnbinding += FoldersTreeView2_ViewModelUnbinding;
        }

        private void FoldersTreeView2_ViewModelUnbinding(object sender, EventArgs e)
        {
            _foldersTreeView.ViewModel = null;
            _folderResourcesView.ViewModel = null;
        }

        private void FoldersTreeView2_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = ((FoldersTreeViewModel2)base.ViewModel);

            _foldersTreeView.ViewModel = viewModel.FoldersTreeViewModel;
            _folderResourcesView.ViewModel = viewModel.ResourceTable;
        }

        /// <summary>
        /// ConfigureServices must run before the view model is returned, because it subscribes the
        /// handlers that keep the resource list in step with the tree.
        /// </summary>
        public object CreateViewModel()
        {
            var viewModel = new FoldersTreeViewModel2();

            viewModel.ConfigureServices();

            return viewModel;
        }
    }
}

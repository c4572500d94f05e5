/*
 * Shows the page's item tree, a splitter, an editor placeholder, a warning strip and a refresh
 * button, and binds them to the page's view model. On binding, the refresh button runs the reload
 * command, the tree gets the whole view model, the placeholder follows EditorViewModel, and the
 * warning strip shows Warning only while IsDataLoaded is false. Unbinding detaches the tree and
 * clears every binding.
 */
using System;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    public partial class AccessControlItemsPageView : CscXtraView
    {
        public AccessControlItemsPageView()
        {
            InitializeComponent();

            _editorHolder.VisibleChanged += _editorView_VisibleChanged;
            // The splitter starts in step with the placeholder, because VisibleChanged fires only
            // on later changes.
            _splitter.Visible = _editorHolder.Visible;

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            _splitter.Visible = _editorHolder.Visible;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (AccessControlItemsPageViewModel)ViewModel;

            ControlBindings.AddCommandBinding(_refresh, viewModel, x => x.ReloadConfigurationCommand);

            _itemsTreeView.ViewModel = viewModel;

            ControlBindings.AddOneWayBinding(_editorHolder, x => x.ViewModel, viewModel, x => x.EditorViewModel);
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, viewModel, x => x.IsDataLoaded, x => !x);
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, viewModel, x => x.Warning);
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // The tree's view model is set directly, not through ControlBindings, so Clear alone
            // would leave it attached.
            _itemsTreeView.ViewModel = null;
            ControlBindings.Clear();
        }
    }
}

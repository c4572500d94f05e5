/*
 * Displays an access-control page's items table as a read-only tree with two HTML-drawn columns.
 * The constructor configures the tree and creates one TreeListBaseGridViewModelHandler for it. The
 * ViewModelBinding and ViewModelUnbinding events then attach and detach the data source and the
 * handler's view model each time a view model is bound or released.
 */
using System;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.XtraTreeList;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    public partial class ItemsTreeView : Garvanex.Controls.Controls.CscXtraView
    {
        private readonly TreeListBaseGridViewModelHandler _treeListHandler;

        public ItemsTreeView()
        {
            this.InitializeComponent();
            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.OnViewModelUnbinding;

            _tree.NodeChanged += this.Tree_NodeChanged;

            _textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            // Both column editors draw HTML markup from their bound text and take its images from
            // the same shared image collection.
            _textEdit.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;

            _optionsEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _optionsEdit.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;

            _tree.IsHotTrackEnabled = true;
            _tree.ShowCheckboxInHeader = false;
            _tree.OptionsView.ShowButtons = true;
            _tree.OptionsView.ShowIndicator = false;
            _tree.OptionsView.ShowRoot = true;
            _tree.Padding = new System.Windows.Forms.Padding(5);
            _tree.OptionsBehavior.AllowRecursiveNodeChecking = false;

            // With a null root value, rows whose ParentId is null become top-level nodes; Id and
            // ParentId are the key and parent fields set in InitializeComponent.
            _tree.RootValue = null;

            _tree.KeepFocusedNode = true;
            _tree.AutoExpand = true;
            _tree.AutoRestoreNodesState = AutoRestoreNodesState.All;

            _tree.OptionsBehavior.EnableFiltering = true;

            this._treeListHandler = new TreeListBaseGridViewModelHandler(this._tree);
        }

        /// <summary>
        /// Протаскивает все данные по привязке контрола
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound view model is not an AccessControlItemsPageViewModel.
            // The data source is set before the handler receives ItemsTable, and PushCurrent runs
            // last, once both are in place.
            var viewModel = (AccessControlItemsPageViewModel) this.ViewModel;
            this._tree.DataSource = viewModel.ItemsTable.ItemsSource;
            this._treeListHandler.ViewModel = viewModel.ItemsTable;
            this._treeListHandler.PushCurrent();
        }

        /// <summary>
        /// Сбрасывает все данные по привязке контрола
        /// </summary>
        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Unbinding takes the binding steps in reverse order and also clears any control
            // bindings.
            this._treeListHandler.ViewModel = null;
            this._tree.DataSource = null;
            this.ControlBindings.Clear();
        }

        private void Tree_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            var t = e.ChangeType;
        }
    }
}

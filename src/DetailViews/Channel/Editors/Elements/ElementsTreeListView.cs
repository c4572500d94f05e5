/*
 * Shows a flat list of Element records as a read-only, single-column tree. The TreeList links each
 * record to its parent by matching its ParentId against another record's Id, and it asks for each
 * node's icon when it needs it. Binding hands the view model's items to the tree and the whole
 * view model to a TreeListHandler, then calls PushCurrent. Unbinding detaches them in the reverse
 * order.
 */
using System;
using Csc.Views.Grids;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    /// <summary>
    /// Tree of the video analytics elements (<see cref="Element"/>): one title column, rules under
    /// their zone or line, each row with the icon of its element. Bound to an
    /// <see cref="ElementsTable"/>.
    /// </summary>
    public class ElementsTreeListView : TreeListViewBase
    {
        private readonly TreeListHandler _treeHandler;

        public ElementsTreeListView()
        {
            var title = new TreeListColumn
            {
                Name = "_title",
                FieldName = nameof(Element.Title),
                Caption = "Title",
                Visible = true,
                VisibleIndex = 0
            };
            _tree.Columns.Add(title);
            // Nesting comes from these two fields alone: a record sits under the record whose Id
            // equals its ParentId.
            _tree.KeyFieldName = nameof(Element.Id);
            _tree.ParentFieldName = nameof(Element.ParentId);
            _tree.OptionsView.ShowColumns = false;
            _tree.OptionsBehavior.Editable = false;
            _tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
            // Icons are not stored per node; the handler looks each one up from the element's
            // ImageType whenever the tree requests it.
            _tree.GetStateImage += Tree_GetStateImage;

            _treeHandler = new TreeListHandler(_tree);

            ViewModelBinding += ElementsTreeListView_ViewModelBinding;
            ViewModelUnbinding += ElementsTreeListView_ViewModelUnbinding;

            AutoExpand = true;
        }

        /// <summary>
        /// The tree itself, for the owner view's node events.
        /// </summary>
        public TreeList Tree => _tree;

        private void Tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Nodes whose record is not an Element keep the image index the event arrived with.
            if (!(_tree.GetDataRecordByNode(e.Node) is Element element))
                return;

            e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(element.ImageType);
        }

        private void ElementsTreeListView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (IBaseGridViewModel)ViewModel;
            _tree.DataSource = viewModel.ItemsSource;
            _treeHandler.DataSource = viewModel;
            _treeHandler.PushCurrent();
        }

        private void ElementsTreeListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _treeHandler.DataSource = null;
            _tree.DataSource = null;
        }
    }
}

/*
 * Presents MessageHandlerListItem records as a read-only tree with one unheaded column showing
 * each item's HtmlText. Rows are nested by matching ParentId to Id, and each is drawn with an icon
 * looked up from the item's ImageType. On binding, the items become the tree's data source and the
 * TreeListHandler is given the whole view model. PushCurrent runs once both are set, and unbinding
 * detaches the handler before emptying the tree.
 */
using System;
using Csc.Views.Grids;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Tree of the channel's message handlers (<see cref="MessageHandlerListItem"/>): one column with
    /// the handler's name, each row with its icon. Bound to a
    /// <see cref="MessageHandlerListItemsTable"/>.
    /// </summary>
    public class UserEventsTreeListView : TreeListViewBase
    {
        private readonly TreeListHandler _treeHandler;

        public UserEventsTreeListView()
        {
            var text = new TreeListColumn
            {
                Name = "_text",
                FieldName = nameof(MessageHandlerListItem.HtmlText),
                Caption = "Name",
                Visible = true,
                VisibleIndex = 0
            };
            _tree.Columns.Add(text);
            _tree.KeyFieldName = nameof(MessageHandlerListItem.Id);
            _tree.ParentFieldName = nameof(MessageHandlerListItem.ParentId);
            _tree.OptionsView.ShowColumns = false;
            _tree.OptionsBehavior.Editable = false;
            _tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
            _tree.GetStateImage += Tree_GetStateImage;

            _treeHandler = new TreeListHandler(_tree);

            ViewModelBinding += UserEventsTreeListView_ViewModelBinding;
            ViewModelUnbinding += UserEventsTreeListView_ViewModelUnbinding;
        }

        /// <summary>
        /// The tree itself, for the owner view's node events.
        /// </summary>
        public TreeList Tree => _tree;

        private void Tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Nodes whose record is not a MessageHandlerListItem keep their default icon index.
            if (!(_tree.GetDataRecordByNode(e.Node) is MessageHandlerListItem item))
                return;

            e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
        }

        private void UserEventsTreeListView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (IBaseGridViewModel)ViewModel;
            // Assigned before the handler and PushCurrent, so they run against a tree that already
            // holds the items.
            _tree.DataSource = viewModel.ItemsSource;
            _treeHandler.DataSource = viewModel;
            _treeHandler.PushCurrent();
        }

        private void UserEventsTreeListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The handler goes first, so it is detached before the tree loses its data source.
            _treeHandler.DataSource = null;
            _tree.DataSource = null;
        }
    }
}

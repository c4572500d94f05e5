/*
 * Shows a check-box tree of folders bound to a UserFolderTreeGridViewModel. On binding, the
 * model's ItemsSource becomes the tree's data source, with rows linked by Id and ParentId. Each
 * node is created as a UserFolderTreeListNode that holds its UserFolderTreeGridItem, so checking a
 * node writes the selection through the item to the model. Checkbox drawing works out each box's
 * look from editability, selection, inheritance and checked ancestors. Update notifications from
 * the tree and from node reloads are counted, so UpdateStarted and UpdateCompleted fire once per
 * outermost batch.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Grids.CustomTreeList;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    /// <summary>
    /// Displays folders found in the database, allows users to check/clear the Folders
    /// this user is Assigned to manage.
    /// </summary>
    /// <seealso cref="Garvanex.Controls.Controls.GarvanexXtraView" />
    /// <seealso cref="Garvanex.Infrastructure.Bindings.ISearchable" />
    public partial class UserFoldersTreeListView : CscXtraView, ISearchable
    {
        /// <summary>
        /// Built around the tree in the constructor; its ViewModel is set on binding and cleared on
        /// unbinding.
        /// </summary>
        private readonly TreeListBaseGridViewModelHandler _treeListHandler;
        /// <summary>
        /// Nesting depth of pending updates, raised by OnUpdateStarted and lowered by
        /// OnUpdateCompleted.
        /// </summary>
        private int _update;



        /// <summary>
        /// Initializes a new instance of the <see cref="UserFoldersTreeListView"/> class.
        /// </summary>
        public UserFoldersTreeListView()
        {
            InitializeComponent();

            // Lets the HTML markup in HtmlDisplayName draw images from ImageStore16.
            _repositoryItemGlyphSkinnedTextEdit1.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            _repositoryItemGlyphSkinnedTextEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;

            // The custom formatter turns the InheritedFrom sequence into cell text; the format
            // string is cleared so nothing else is passed to it.
            _inheritedFromColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            _inheritedFromColumn.Format.Format = Globals.Formatters.ResourceDisplayNameListFormatter;
            _inheritedFromColumn.Format.FormatString = null;

            _inheritedFromColumn.ColumnEdit = new RepositoryItemTextEdit();

            _treeView.CapitalizeColumnCaptions();

            _treeView.KeyFieldName = "Id";
            _treeView.ParentFieldName = "ParentId";

            _treeView.CreateCustomNode += _treeView_CreateCustomNode;
            _treeView.CustomDrawNodeCheckBox += _treeView_CustomDrawNodeCheckBox;
            _treeView.NodesReloaded += _treeView_NodesReloaded;
            _treeView.NodeChanged += _treeView_NodeChanged;
            _treeView.UpdateStarted += _treeView_UpdateStarted;
            _treeView.UpdateCompleted += _treeView_UpdateCompleted;

            _treeView.IsHotTrackEnabled = true;

            _treeView.ShowCheckboxInHeader = false;
            _treeView.OptionsView.ShowButtons = true;
            _treeView.OptionsView.ShowIndicator = false;
            _treeView.OptionsView.ShowRoot = true;
            _treeView.Padding = new Padding(5, 5, 5, 5);
            // Checking a parent does not check its children; descendants get their checked,
            // disabled look from the custom checkbox drawing instead.
            _treeView.OptionsBehavior.AllowRecursiveNodeChecking = false;
            // Rows whose ParentId is 0 become root nodes.
            _treeView.RootValue = 0;
            _treeView.KeepFocusedNode = true;
            _treeView.AutoExpand = true;
            _treeView.AutoRestoreNodesState = AutoRestoreNodesState.Expanded | AutoRestoreNodesState.Focused | AutoRestoreNodesState.Selected;
            _treeView.OptionsBehavior.EnableFiltering = true;

            _treeListHandler = new TreeListBaseGridViewModelHandler(_treeView);

            ViewModelBinding += UserFoldersTreeListView_ViewModelBinding;
            ViewModelUnbinding += UserFoldersTreeListView_ViewModelUnbinding;
        }


        /// <summary>
        /// Gets or sets a value indicating whether this instance is inherited column visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is inherited column visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsInheritedColumnVisible
        {
            get { return _inheritedFromColumn.Visible; }
            set { _inheritedFromColumn.Visible = value; }
        }

        #region ISearchable

        /// <summary>
        /// Performs the specified search operation.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        public void Search(string criteria)
        {
            (ViewModel as ISearchable)?.Search(criteria);
        }

        #endregion ISearchable

        /// <summary>
        ///     Event triggered when there are no more pending updates to the nodes.
        /// </summary>
        /// <remarks>
        ///     This event is only triggered after <see cref="UpdateStarted" /> has been triggered.
        /// </remarks>
        public event EventHandler UpdateCompleted;

        /// <summary>
        ///     Event triggered when an update to the nodes is about to happen.
        /// </summary>
        public event EventHandler UpdateStarted;

        /// <summary>
        ///     Raises the UpdateCompleted event.
        /// </summary>
        protected virtual void OnUpdateCompleted()
        {
            // Example: the tree starts an update (count 1), then a reload starts another (2). The
            // first completion drops the count to 1 and raises nothing; the second drops it to 0
            // and raises UpdateCompleted once.
            _update--;
            if (_update == 0)
            {
                UpdateCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Raises the UpdateStarted event.
        /// </summary>
        protected virtual void OnUpdateStarted()
        {
            _update++;
            if (_update == 1)
            {
                UpdateStarted?.Invoke(this, EventArgs.Empty);
            }
        }


        private void _treeView_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            // Replaces the default node so that every node carries its data item and the
            // check-state behaviour defined below.
            e.Node = new UserFolderTreeListNode(e.NodeID, e.Owner);
        }

        private void _treeView_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            var node = e.Node as UserFolderTreeListNode;
            if (node == null)
                return;

            var args = (CheckObjectInfoArgs) e.ObjectArgs;
            // if it's not editable:
            //    always make the checkbox appear disabled
            if (!node.DataItem.IsEditable)
            {
                args.State = ObjectState.Disabled;
            }

            // A node that is already checked keeps its default drawing; the steps below only
            // change how unchecked nodes appear.
            if (node.Checked)
                return;

            // if the folder is selected - checkbox will be checked
            if (node.DataItem.IsSelected)
            {
                args.CheckState = CheckState.Checked;
                return;
            }

            // if any of the parents are checked or inherited - checkbox will be checked
            if (IsAnyParentCheckedOrInherited(node))
            {
                args.CheckState = CheckState.Checked;
                args.State = ObjectState.Disabled;
                return;
            }

            // if the folder is inherited from somewhere
            if (node.DataItem.IsInherited)
            {
                args.CheckState = CheckState.Checked;
                args.State = ObjectState.Disabled;
            }
        }

        private void _treeView_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Ignores changes raised while the tree is resetting its data.
            if (_treeView.IsDataReset)
                return;

            var node = e.Node as UserFolderTreeListNode;
            if (node == null)
                return;

            switch (e.ChangeType)
            {
                case NodeChangeTypeEnum.CheckedState:
                    break;
            }
        }

        private void _treeView_NodesReloaded(object sender, EventArgs e)
        {
            if (_treeView.IsDataReset)
                return;


            // The finally block keeps _update balanced even if handling a node throws.
            try
            {
                OnUpdateStarted();
                // Nodes holds only the root-level nodes; a node that is not a
                // UserFolderTreeListNode is passed as null and the handler returns early.
                foreach (var childNode in _treeView.Nodes)
                {
                    var node = childNode as UserFolderTreeListNode;
                    _treeView_NodeChanged(_treeView, new NodeChangedEventArgs(node, NodeChangeTypeEnum.CheckedState));
                }
            }
            finally
            {
                OnUpdateCompleted();
            }
        }

        private void _treeView_UpdateCompleted(object sender, EventArgs e)
        {
            OnUpdateCompleted();
        }

        private void _treeView_UpdateStarted(object sender, EventArgs e)
        {
            OnUpdateStarted();
        }

        private bool IsAnyParentCheckedOrInherited(TreeListNode node)
        {
            // The walk starts at the node itself and climbs through ParentNode until the root's
            // parent, which is null.
            while (node != null)
            {
                // if it is checked
                if (node.Checked)
                    return true;
                // is this object inherited from me?
                var castNode = node as UserFolderTreeListNode;
                if (castNode != null && castNode.DataItem.IsInherited)
                    return true;

                node = node.ParentNode;
            }

            return false;
        }

        private void UserFoldersTreeListView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound ViewModel is of any other type.
            var model = (UserFolderTreeGridViewModel)ViewModel;

            _treeListHandler.ViewModel = model;
            _treeView.DataSource = model.ItemsSource;
        }

        private void UserFoldersTreeListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detached in the reverse order of binding: the data source first, then the handler.
            _treeView.DataSource = null;
            _treeListHandler.ViewModel = null;
            // remove any local bindings
            ControlBindings.Clear();
        }

        private sealed class UserFolderTreeListNode : TreeListNode
        {
            public UserFolderTreeListNode(int id, TreeListNodes owner)
                : base(id, owner)
            {
                // The data item is fetched from the node's own record, so it is available before
                // any checkbox drawing or check-state change.
                DataItem = (UserFolderTreeGridItem)owner.TreeList.GetDataRecordByNode(this);
                // Sets base.CheckState directly, because the override below would flip the model's
                // selection during construction.
                base.CheckState = DataItem.IsSelected ? CheckState.Checked : CheckState.Unchecked;
            }

            public override CheckState CheckState
            {
                get { return base.CheckState; }
                set
                {
                    // Each assignment flips IsSelected when the item is editable, whatever value
                    // was assigned; non-editable items leave the model untouched.
                    if (DataItem.IsEditable)
                    {
                        var isSelected = DataItem.IsSelected;
                        DataItem.IsSelected = !isSelected;
                    }
                    // The node always mirrors the model. For example, an editable unselected item
                    // becomes selected and Checked, while a non-editable one stays Unchecked.
                    base.CheckState = DataItem.IsSelected ? CheckState.Checked : CheckState.Unchecked;
                }
            }

            public UserFolderTreeGridItem DataItem { get; }
        }
    }
}

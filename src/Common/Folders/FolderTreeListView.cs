/*
 * Shows folder items in a read-only, single-select tree list and binds it to a grid view model
 * through a handler object. Binding sets the view model's items as the tree's data source;
 * unbinding detaches the handler and clears the data source. Tree events add folder rules: in
 * ascending order virtual folders sort before the rest, folders that are not selectable cannot
 * take focus and are hidden while searching, each node's state image comes from its item's image
 * type, and every sort writes each folder's position back to its item. Key input goes to the tree,
 * and search text goes to the view model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;
using Garvanex.Controls.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Csc.Data;

namespace Garvanex.Shell.Views.Common.Folders
{
    public partial class FolderTreeListView : CscXtraView, ISearchable, IInputEventPerformer
    {
        #region Ctor

        public FolderTreeListView()
        {
            InitializeComponent();
            // The handler wraps the tree, so it can only be created after InitializeComponent has
            // built the tree.
            _treeListHandler = new TreeListBaseGridViewModelHandler(_tree);

            _tree.DefaultUi();

            _tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            _tree.OptionsBehavior.AllowExpandOnDblClick = true;
            _tree.OptionsView.ShowButtons = true;
            _tree.OptionsView.ShowColumns = false;

            _tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;
            _tree.SingleSelect()
                .Readonly()
                .CapitalizeColumnCaptions()
                .AutoFit();

            _tree.IsHotTrackEnabled = true;
            _tree.StateImageList = ImageStore16.ImageCollection;

            _tree.GetStateImage += _tree_GetStateImage;
            _tree.CreateCustomNode += _tree_CreateCustomNode;

            ViewModelBinding += ListView_ViewModelBinding;
            ViewModelUnbinding += ListView_ViewModelUnbinding;
            _tree.AutoExpand = true;
            _tree.KeepFocusedNode = true;
            // This replaces the Smart filter mode set in InitializeComponent.
            _tree.OptionsFilter.FilterMode = FilterMode.Extended;
            _tree.BeforeFocusNode += _tree_BeforeFocusNode;
            _tree.FilterNode += _tree_FilterNode;
            _tree.DoubleClick += _tree_DoubleClick;
            _tree.OptionsBehavior.KeepSelectedOnClick = false;
            _tree.FocusedNodeChanged += _tree_FocusedNodeChanged;
            _tree.EndSorting += _tree_EndSorting;
            _tree.CompareNodeValues += _tree_CompareNodeValues;
        }

        /// <summary>
        /// Only the title column gets custom ordering, and both records are cast to
        /// FolderTreeGridItem. Example: in ascending order, a virtual "Zeta" against a plain
        /// "Alpha" gives -1, so Zeta comes first. In descending order the sign flips, so virtual
        /// folders go last. Two folders that are both virtual, or both plain, are ordered by
        /// DisplayText.
        /// </summary>
        private void _tree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            if (e.Column == _displayTitle)
            {
                FolderTreeGridItem folder1 = (FolderTreeGridItem) _tree.GetDataRecordByNode(e.Node1);
                FolderTreeGridItem folder2 = (FolderTreeGridItem) _tree.GetDataRecordByNode(e.Node2);

                if (folder1.IsVirtual == folder2.IsVirtual)
                {
                    int result = Comparers.DefaultStringComparer.Compare(folder1.DisplayText,
                        folder2.DisplayText);
                    e.Result = e.SortOrder == SortOrder.Ascending ? result : -result;
                }
                else
                {
                    int result = folder1.IsVirtual ? -1 : 1;
                    e.Result = e.SortOrder == SortOrder.Ascending ? result : -result;
                }
            }
        }

        #endregion

        #region Public Properties

        [DefaultValue(false)]
        public bool MultiSelect
        {
            get => _tree.OptionsSelection.MultiSelect;
            set => _tree.OptionsSelection.MultiSelect = value;
        }

        [DefaultValue(false)]
        public bool ShowColumns
        {
            get => _tree.OptionsView.ShowColumns;
            set => _tree.OptionsView.ShowColumns = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTreeList2 TreeList => _tree;

        #endregion

        #region Public Methods

        /// <summary>
        /// Handled is set to true whatever the tree did with the key.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _tree.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _tree.CanPerformKeyDown(e);
        }

        /// <summary>
        /// If the view model does not implement ISearchable, the call does nothing.
        /// </summary>
        public void Search(string criteria)
        {
            (ViewModel as ISearchable)?.Search(criteria);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Before binding, the check is skipped and every node can take focus. Records that are not
        /// FolderTreeGridItem are never blocked.
        /// </summary>
        private void _tree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (!IsBound)
            {
                return;
            }

            FolderTreeGridItem folder = _tree.GetDataRecordByNode(e.Node) as FolderTreeGridItem;

            if (folder != null && !folder.IsSelectable)
            {
                e.CanFocus = false;
            }
        }

        private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            // Every node is created as this subclass and starts expanded. EndSorting uses the
            // subclass type to find folder nodes.
            FolderTreeListNode node = new FolderTreeListNode(e.NodeID, e.Owner) { Expanded = true };
            e.Node = node;
        }

        private void _tree_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        private void _tree_EndSorting(object sender, EventArgs e)
        {
            // The delegate shares this counter, which counts up in iterator order. Example: three
            // folder nodes get 0, 1 and 2.
            int visibleIndex = 0;

            _tree.NodesIterator.DoOperation(delegate (TreeListNode node)
            {
                if (node is FolderTreeListNode)
                {
                    var folder = (FolderTreeGridItem)_tree.GetDataRecordByNode(node);
                    folder.VisibleIndex = visibleIndex++;
                }
            });
        }

        private void _tree_FilterNode(object sender, FilterNodeEventArgs e)
        {
            IBaseGridViewModel viewModel = (IBaseGridViewModel) ViewModel;

            // A node already handled by an earlier handler is left as it is.
            if (e.Handled)
            {
                return;
            }

            // Outside a search, nothing is hidden here and the tree filters as usual.
            if (!viewModel.IsSearch)
            {
                return;
            }

            FolderTreeGridItem item = _tree.GetDataRecordByNode(e.Node) as FolderTreeGridItem;

            if (item != null && !item.IsSelectable)
            {
                // Setting Handled keeps the hidden node from being shown again by the tree's own
                // filtering.
                e.Node.Visible = false;
                e.Handled = true;
            }
        }

        private void _tree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // This makes the newly focused node the selection when nothing is selected.
            if (_tree.Selection.Count == 0 && e.Node != null)
            {
                _tree.Selection.Add(e.Node);
            }
        }

        private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
        }

        private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            FolderTreeGridItem item = _tree.GetDataRecordByNode(e.Node) as FolderTreeGridItem;

            if (item == null)
            {
                return;
            }

            // With no image type set, NodeImageIndex keeps its default value.
            if (item.ImageType == ImageType.None)
            {
                return;
            }

            e.NodeImageIndex = ImageStore16.IndexOf(item.ImageType);
        }

        private void ListView_ViewModelBinding(object sender, EventArgs e)
        {
            IBaseGridViewModel viewModel = (IBaseGridViewModel) ViewModel;

            // The tree is initialized before its data source is assigned. The handler gets the
            // view model before its pull and push calls run. The focused node is then scrolled
            // into view.
            _tree.ForceInitialize();
            _tree.DataSource = viewModel.ItemsSource;
            _treeListHandler.ViewModel = viewModel;
            _treeListHandler.PullCurrent();
            _treeListHandler.PullSelection();
            _treeListHandler.PushCurrent();
            _treeListHandler.PushSelection();
            _tree.MakeNodeVisible(_tree.FocusedNode);
        }

        private void ListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            IBaseGridViewModel viewModel = (IBaseGridViewModel) ViewModel;

            // The handler is detached from the view model before the data source is cleared.
            _treeListHandler.ViewModel = null;
            _tree.DataSource = null;
        }

        #endregion

        #region Fields

        private readonly TreeListBaseGridViewModelHandler _treeListHandler;
        
        #endregion

        /// <summary>
        /// This subclass adds no members. Its type marks nodes made by CreateCustomNode, and
        /// EndSorting checks for that type.
        /// </summary>
        private sealed class FolderTreeListNode : TreeListNode
        {
            public FolderTreeListNode(int id, TreeListNodes owner) : base(id, owner)
            {
            }
        }
    }
}

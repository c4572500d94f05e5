/*
 * Displays TreeListGridItem records as a read-only, single-select tree with checkboxes. Each node
 * is created as a CsTreeListNode, which copies its item's IsSelected into the checkbox when built
 * and writes every later check change back to the item. Node icons come from a cache keyed by
 * image type and removed flag, and removed items get a greyed icon and grey text. On binding the
 * view subscribes to the model's Refreshed event, refilters nodes on each refresh and fits the id
 * column once.
 */
using System.ComponentModel;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Imaging;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Tools.Formatters;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    using Action = System.Action;

    public partial class ObjectTreeListView : TreeListView
    {
        /// <summary>
        /// One cached image per (image type, removed) pair, so each icon is recolored and added at
        /// most once.
        /// </summary>
        private readonly ImageStore<Tuple<ImageType, bool>> _imageStore;
        /// <summary>
        /// Stays true until the first ResizeCols, so the id column is fitted only once in this
        /// control's life.
        /// </summary>
        private bool _autoSize = true;

        public ObjectTreeListView()
        {
            InitializeComponent();
            _tree.DefaultUi();

            // Recursive checking lets checking a parent check its children too.
            _tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            _tree.OptionsBehavior.AllowExpandOnDblClick = true;
            _tree.OptionsView.ShowButtons = true;

            _imageStore = new ImageStore<Tuple<ImageType, bool>>(ImageStore16.ImageCollection.ImageSize);

            // Id column visibility is read from settings once, at construction.
            _id.Visible = Settings.Default.ShowIds;

            _tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;

            _tree.SingleSelect().Readonly().CapitalizeColumnCaptions();

            // The tree draws state images from the store's own collection, so indexes returned by
            // the store match what is drawn.
            _tree.StateImageList = _imageStore.ImageCollection;
            _tree.GetStateImage += _tree_GetStateImage;
            _tree.CreateCustomNode += _tree_CreateCustomNode;
            _tree.NodeCellStyle += _tree_NodeCellStyle;

            // After the data reloads, expanded, checked and focused nodes are put back as they
            // were.
            _tree.AutoRestoreNodesState = AutoRestoreNodesState.RestoreExpandedState | AutoRestoreNodesState.RestoreCheckedState | AutoRestoreNodesState.RestoreFocusedState;

            ViewModelBinding += TracksListView_ViewModelBinding;
            ViewModelUnbinding += TracksListView_ViewModelUnbinding;

            // Lets title cells draw HTML image tags from ImageStore16.
            this._title.ColumnEdit.AllowHtmlDraw(ImageStore16.ImageCollection);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderOptions HeaderOptions => _header.HeaderOptions;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTreeList2 Tree => _tree;

        /// <summary>
        /// Every node becomes a CsTreeListNode; NodeCellStyle and the IsSelected sync depend on
        /// that type.
        /// </summary>
        private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            var customNode = new CsTreeListNode(e.NodeID, e.Owner);
            e.Node = customNode;
        }

        private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            
        }

        /// <summary>
        /// Leaves the default image for records that are not TreeListGridItem or have
        /// ImageType.None. Otherwise the key is looked up and, if missing, added: a removed item of
        /// type T gets key (T, true), a copy recolored in the disabled text color and a tag with
        /// "_disabled" appended. Later nodes with the same key reuse that index.
        /// </summary>
        private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var item = _tree.GetDataRecordByNode(e.Node) as TreeListGridItem;
            if (item == null) return;

            if (item.ImageType == ImageType.None)
            {
                return;
            }

            var key = new Tuple<ImageType, bool>(item.ImageType, item.IsRemoved);
            if (!_imageStore.TryGetIndexOf(key, out var idx))
            {
                idx = !item.IsRemoved
                    ? _imageStore.Add(key, ImageStore16[item.ImageType], ImageTypeToHtmlStringFormatter.GetBuiltInImageTag(item.ImageType))
                    : _imageStore.Add(key, ImageColorizer.GetColoredImage(ImageStore16[item.ImageType], UiGlobals.DisabledTextColor), ImageTypeToHtmlStringFormatter.GetBuiltInImageTag(item.ImageType) + "_disabled");
            }

            e.NodeImageIndex = idx;
        }

        /// <summary>
        /// Greys the text of removed items to match their greyed icon.
        /// </summary>
        private void _tree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var treeListNode = e.Node as CsTreeListNode;
            if (treeListNode == null) return;

            if (treeListNode.Item.IsRemoved)
            {
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
            }
        }

        private void ResizeCols()
        {
            if (!_autoSize) return;

            // BestFit cannot resize a fixed-width column, so the flag is lifted for the fit and
            // set again to keep the width fixed afterwards.
            _id.OptionsColumn.FixedWidth = false;
            _id.BestFit();
            _id.OptionsColumn.FixedWidth = true;

            _autoSize = false;
        }

        /// <summary>
        /// Keeps a node's checkbox and its item's IsSelected in step in both directions.
        /// </summary>
        private sealed class CsTreeListNode : TreeListNode 
        {
            private readonly TreeListGridItem _tableItem;

            public CsTreeListNode(int id, TreeListNodes owner)
                : base(id, owner)
            {
                _tableItem = (TreeListGridItem)owner.TreeList.GetDataRecordByNode(this);
                // Setting the state with the recursive flag also pushes it down to child nodes.
                TreeList.SetNodeCheckState(this, _tableItem.IsSelected ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked, true);
            }

            public override System.Windows.Forms.CheckState CheckState
            {
                get { return base.CheckState; }
                set
                {
                    // An unchanged state returns early, so the item is not written and
                    // SelectedChanged is not raised. Any state other than Checked, including
                    // Indeterminate, stores false.
                    if (CheckState == value) return;

                    base.CheckState = value;
                    _tableItem.IsSelected = CheckState == System.Windows.Forms.CheckState.Checked;
                }
            }
            public TreeListGridItem Item => _tableItem;
        }

        private void TracksListView_ViewModelBinding(object sender, EventArgs e)
        {
            ((IGridViewModel) ViewModel).Refreshed += vm_Refreshed;
            // Posted with BeginInvoke so the fit runs after the binding call has returned.
            BeginInvoke(new Action(ResizeCols));
        }

        /// <summary>
        /// Removes the handler added on binding, so a later refresh of this model no longer reaches
        /// this view.
        /// </summary>
        private void TracksListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((IGridViewModel) ViewModel).Refreshed -= vm_Refreshed;
        }

        private void vm_Refreshed(object sender, EventArgs e)
        {
            // Filtering is reapplied to the newly loaded nodes before the one-time column fit.
            _tree.FilterNodes();
            ResizeCols();
        }
    }
}

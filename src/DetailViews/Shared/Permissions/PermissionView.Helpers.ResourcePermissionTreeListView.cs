/*
 * Shows a permission tree in a checkbox tree list, where each node wraps a PermissionGridItem data
 * record and keeps that record's IsSelected flag in step with the node's check state. The
 * control's own recursive checking is off, and the handlers cascade checks by hand. Checking a
 * node checks its ancestors, and a click on an already checked node can check or clear its whole
 * subtree. Checking a node with a nonzero GroupId clears every other node of that group along with
 * its subtree. Nested handler work is counted, so UpdateStarted and UpdateCompleted fire once per
 * outermost batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Garvanex.Controls.Controls;
using System.ComponentModel;
using Garvanex.Controls.Grids.CustomTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using System.Windows.Forms;
using Csc.Infrastructure;
using CentralServer;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions {
    public partial class ResourcePermissionTreeListView : CscXtraUserControl {
        /// <summary>
        /// Tree node bound to one PermissionGridItem. The record is read in the constructor, so the
        /// tree must already have its data source when the node is created. Every later CheckState
        /// write also goes to the record's IsSelected.
        /// </summary>
        private sealed class PermissionTreeListNode : TreeListNode {
            private readonly PermissionGridItem _permissionGridItem;
            /// <summary>
            /// Set by the before-check handler and cleared by the after-check handler; it tells the
            /// after-check handler whether this click also pushes the new state down to all
            /// descendants.
            /// </summary>
            public bool SelectChildren;
            public PermissionTreeListNode( int id , TreeListNodes owner ) : base( id , owner ) {
                // Initial state comes from IsSelected, so a reload shows the stored selection.
                _permissionGridItem = (PermissionGridItem)owner.TreeList.GetDataRecordByNode( this );
                CheckState = _permissionGridItem.IsSelected ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }

            public override System.Windows.Forms.CheckState CheckState {
                get {
                    return base.CheckState;
                }
                set {
                    // Nodes never keep a partial state: Indeterminate is stored as Checked, so
                    // IsSelected is true exactly when the node is checked.
                    if( value == System.Windows.Forms.CheckState.Indeterminate ) {
                        value = System.Windows.Forms.CheckState.Checked;
                    }
                    _permissionGridItem.IsSelected = value == System.Windows.Forms.CheckState.Checked;
                    base.CheckState = value;
                }
            }

            public PermissionGridItem PermissionGridItem {
                get {
                    return _permissionGridItem;
                }
            }
        }

        /// <summary>
        /// Nesting depth of OnUpdateStarted/OnUpdateCompleted pairs. Handlers call each other and
        /// change checks inside each other, so the public events fire only on the 0-to-1 and 1-to-0
        /// transitions.
        /// </summary>
        private int _update;

        public ResourcePermissionTreeListView() {
            InitializeComponent();
            _permissionColumn.Format.FormatType = FormatType.Custom;
            _permissionColumn.Format.Format = Globals.Formatters.EnumDisplayNameFormatter;
            _permissionColumn.Format.FormatString = null;
            _permissionColumn.ColumnEdit = new RepositoryItemTextEdit();
            _inheritedFromColumn.Format.FormatType = FormatType.Custom;
            _inheritedFromColumn.Format.Format = Globals.Formatters.ResourceDisplayNameListFormatter;
            _inheritedFromColumn.Format.FormatString = null;
            _inheritedFromColumn.ColumnEdit = new RepositoryItemTextEdit();
            _treeView.CapitalizeColumnCaptions();
            _treeView.KeyFieldName = "Id";
            _treeView.ParentFieldName = "ParentId";
            _treeView.CreateCustomNode += _treeView_CreateCustomNode;
            _treeView.CustomDrawNodeCheckBox += _treeView_CustomDrawNodeCheckBox;
            _treeView.AfterCheckNode += _treeView_AfterCheckNode;
            _treeView.NodesReloaded += _treeView_NodesReloaded;
            _treeView.BeforeCheckNode += _treeView_BeforeCheckNode;
            _treeView.NodeChanged += _treeView_NodeChanged;
            _treeView.HeaderCheckboxState += _treeView_HeaderCheckboxState;
            _treeView.HeaderCheckboxClicked += _treeView_HeaderCheckboxClicked;
            _treeView.UpdateStarted += _treeView_UpdateStarted;
            _treeView.UpdateCompleted += _treeView_UpdateCompleted;
            _treeView.IsHotTrackEnabled = true;
            _treeView.ShowCheckboxInHeader = true;
            _treeView.OptionsView.ShowButtons = true;
            _treeView.OptionsView.ShowIndicator = false;
            _treeView.OptionsView.ShowRoot = true;
            _treeView.Padding = new Padding( 5 );
            _treeView.AutoRestoreNodesState =
                AutoRestoreNodesState.Expansion |
                AutoRestoreNodesState.HotTrack |
                AutoRestoreNodesState.FocusedNode;
            // Turned off because AfterCheckNode, BeforeCheckNode and NodeChanged apply their own
            // parent, child and group rules.
            _treeView.OptionsBehavior.AllowRecursiveNodeChecking = false;
            // Records whose ParentId is 0 become root nodes.
            _treeView.RootValue = 0;
            _treeView.AutoExpand = true;
        }

        private void _treeView_UpdateCompleted( object sender , EventArgs e ) {
            OnUpdateCompleted();
        }

        private void _treeView_UpdateStarted( object sender , EventArgs e ) {
            OnUpdateStarted();
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscSimpleButton ClearButton {
            get {
                return _clearButton;
            }
        }


        public object DataSource {
            get {
                return _treeView.DataSource;
            }
            set {
                // Assigning the same source again is ignored, so it causes no reload and no group
                // pass in NodesReloaded.
                if( Equals( _treeView.DataSource , value ) ) {
                    return;
                }

                _treeView.DataSource = value;
            }
        }

        public bool IsInheritedColumnVisible {
            get {
                return _inheritedFromColumn.Visible;
            }
            set {
                _inheritedFromColumn.Visible = value;
            }
        }

        public event EventHandler UpdateCompleted;

        public event EventHandler UpdateStarted;

        /// <summary>
        /// Must be paired with OnUpdateStarted, normally in a finally block. For example, start,
        /// start, complete, complete raises UpdateStarted once at depth 1 and UpdateCompleted once
        /// on the return to 0.
        /// </summary>
        protected virtual void OnUpdateCompleted() {
            _update--;
            if( _update == 0 ) {
                UpdateCompleted?.Invoke( this , EventArgs.Empty );
            }
        }

        protected virtual void OnUpdateStarted() {
            _update++;
            if( _update == 1 ) {
                UpdateStarted?.Invoke( this , EventArgs.Empty );
            }
        }

        /// <summary>
        /// A node that ends up checked also checks every ancestor. When BeforeCheckNode set
        /// SelectChildren, all descendants take the node's new state. BeginUpdate and EndUpdate
        /// batch the repaint.
        /// </summary>
        private void _treeView_AfterCheckNode( object sender , DevExpress.XtraTreeList.NodeEventArgs e ) {
            OnUpdateStarted();
            try {
                var node = e.Node as PermissionTreeListNode;
                if( node == null ) {
                    return;
                }

                _treeView.BeginUpdate();
                try {
                    if( e.Node.Checked ) {
                        CheckParents( e.Node );
                    }

                    if( node.SelectChildren ) {
                        UpdateNodes( e.Node.Nodes.OfType<PermissionTreeListNode>() , e.Node.Checked );
                    }
                } finally {
                    // Cleared in finally so that a stale value cannot leak into the next click on
                    // this node.
                    node.SelectChildren = false;
                    _treeView.EndUpdate();
                }
            } finally {
                OnUpdateCompleted();
            }

        }

        /// <summary>
        /// From Unchecked, only the node and its ancestors become checked. From Checked, the node
        /// stays Checked and its subtree is filled in if any descendant is unchecked. If every
        /// descendant is checked, or there are none, the new state is kept and the subtree follows
        /// it. Example: a checked parent with one unchecked child; the first click checks the
        /// child, the second clears both.
        /// </summary>
        private void _treeView_BeforeCheckNode( object sender , DevExpress.XtraTreeList.CheckNodeEventArgs e ) {
            var node = e.Node as PermissionTreeListNode;
            if( node == null ) {
                return;
            }

            if( e.PrevState == System.Windows.Forms.CheckState.Checked ) {
                if( !Condition( e.Node.Nodes , x => x.Checked ) ) {
                    e.State = System.Windows.Forms.CheckState.Checked;
                }
                node.SelectChildren = true;
            } else {
                node.SelectChildren = false;
            }
        }

        private void _treeView_CreateCustomNode( object sender , DevExpress.XtraTreeList.CreateCustomNodeEventArgs e ) {
            e.Node = new PermissionTreeListNode( e.NodeID , e.Owner );
        }
        private void _treeView_CustomDrawNodeCheckBox( object sender , DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e ) {
            var node = e.Node as PermissionTreeListNode;
            if( node == null ) {
                return;
            }
            var cbObjInfo = (DevExpress.Utils.Drawing.CheckObjectInfoArgs)e.ObjectArgs;
            // A selected record always draws as checked. It is greyed when the node itself is not
            // checked, which means the two disagree.
            if( node.PermissionGridItem.IsSelected ) {
                cbObjInfo.CheckState = System.Windows.Forms.CheckState.Checked;
                if( !node.Checked ) {
                    cbObjInfo.State = ObjectState.Disabled;
                }
            } else {
                cbObjInfo.CheckState = System.Windows.Forms.CheckState.Unchecked;
                // Unselected but inherited records draw as checked and greyed.
                if( node.PermissionGridItem.IsInherited ) {
                    cbObjInfo.CheckState = System.Windows.Forms.CheckState.Checked;
                    cbObjInfo.State = ObjectState.Disabled;
                }
            }
        }

        /// <summary>
        /// Returns without handling the event when its CheckState is Checked. Otherwise every
        /// Autoselect node anywhere in the tree is checked top-down. After that, the group rule in
        /// NodeChanged is re-applied from each root node.
        /// </summary>
        private void _treeView_HeaderCheckboxClicked( object sender , CscTreeList2.HeaderCheckboxEventArgs e ) {
            if( e.CheckState == System.Windows.Forms.CheckState.Checked ) {
                return;
            }
            OnUpdateStarted();
            try {
                DoUpDown( _treeView.Nodes , x => {
                    var node = x as PermissionTreeListNode;
                    if( node == null ) {
                        return;
                    }
                    if( node.PermissionGridItem.Autoselect ) {
                        node.Checked = true;
                    }

                } );
                foreach( var item in _treeView.Nodes ) {
                    var treeListNode = item as PermissionTreeListNode;
                    _treeView_NodeChanged( _treeView , new NodeChangedEventArgs( treeListNode , NodeChangeTypeEnum.CheckedState ) );
                }
                e.Handled = true;
            } finally {
                OnUpdateCompleted();
            }
        }

        /// <summary>
        /// Shows the common state of the Autoselect nodes. When none qualify, GetCommonState
        /// returns null and the header shows Indeterminate.
        /// </summary>
        private void _treeView_HeaderCheckboxState( object sender , CscTreeList2.HeaderCheckboxEventArgs e ) {
            e.CheckState = GetCommonState( _treeView.Nodes ) ?? System.Windows.Forms.CheckState.Indeterminate;
            e.Handled = true;
        }

        /// <summary>
        /// Enforces one checked node per nonzero GroupId: when a node becomes checked, every other
        /// node of the same group is unchecked together with its subtree. Nothing happens while the
        /// tree is resetting its data.
        /// </summary>
        private void _treeView_NodeChanged( object sender , DevExpress.XtraTreeList.NodeChangedEventArgs e ) {
            if( _treeView.IsDataReset ) {
                return;
            }

            var node = e.Node;

            var dataNode = node as PermissionTreeListNode;
            if( dataNode == null ) {
                return;
            }

            if( e.ChangeType != NodeChangeTypeEnum.CheckedState ) {
                return;
            }

            if( !dataNode.Checked || dataNode.PermissionGridItem.GroupId == 0 ) {
                return;
            }

            try {
                OnUpdateStarted();
                // Selected descendants are remembered first, because the clearing pass below
                // unchecks them if they, or a node between them and this one, share the group.
                var checkNodes = new List<PermissionTreeListNode>();
                DoDownUp( dataNode.Nodes , x => {
                    var customData = x as PermissionTreeListNode;
                    if( customData == null ) {
                        return;
                    }
                    if( customData.PermissionGridItem.IsSelected ) {
                        checkNodes.Add( customData );
                    }
                } );

                // Pre-order walk over the whole tree, skipping the triggering node. Example: A and
                // B are both in group 5 and A was just checked; B and all of B's subtree are
                // unchecked, and A stays checked.
                DoUpDown( _treeView.Nodes , x => {
                    if( dataNode == x ) {
                        return;
                    }
                    var customData = x as PermissionTreeListNode;
                    if( customData == null ) {
                        return;
                    }
                    if( !Equals( customData.PermissionGridItem.GroupId , dataNode.PermissionGridItem.GroupId ) ) {
                        return;
                    }

                    customData.Checked = false;
                    UpdateNodes( customData.Nodes.OfType<PermissionTreeListNode>() , customData.Checked );
                } );

                // Restores the remembered descendants and re-checks their ancestor chains, which
                // includes the triggering node.
                foreach( var item in checkNodes ) {
                    item.CheckState = System.Windows.Forms.CheckState.Checked;
                    CheckParents( item );
                }
            } finally {
                OnUpdateCompleted();
            }
        }

        /// <summary>
        /// After a reload, the group rule is applied starting from each root node. The nodes were
        /// created straight from IsSelected, so several members of one group can arrive checked.
        /// </summary>
        private void _treeView_NodesReloaded( object sender , EventArgs e ) {
            if( _treeView.IsDataReset ) {
                return;
            }
            try {
                OnUpdateStarted();
                foreach( var item in _treeView.Nodes ) {
                    var treeListNode = item as PermissionTreeListNode;
                    _treeView_NodeChanged( _treeView , new NodeChangedEventArgs( treeListNode , NodeChangeTypeEnum.CheckedState ) );
                }
            } finally {
                OnUpdateCompleted();
            }
        }

        /// <summary>
        /// Checks the given node and every ancestor up to the root.
        /// </summary>
        private void CheckParents( TreeListNode node ) {
            while( node != null ) {
                node.Checked = true;
                node = node.ParentNode;
            }
        }

        /// <summary>
        /// True when the predicate holds for every node in the collection and all of its
        /// descendants. The walk is depth-first and stops at the first failure; an empty collection
        /// gives true.
        /// </summary>
        private bool Condition( TreeListNodes nodes , Func<TreeListNode , bool> predicate ) {
            foreach( TreeListNode node in nodes ) {
                if( !predicate( node ) ) {
                    return false;
                }
                if( !Condition( node.Nodes , predicate ) ) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Post-order: a node's descendants are visited before the node itself.
        /// </summary>
        private void DoDownUp( TreeListNodes nodes , Action<TreeListNode> action ) {
            foreach( TreeListNode node in nodes ) {
                DoDownUp( node.Nodes , action );
                action( node );
            }
        }

        /// <summary>
        /// Pre-order: each node is handled before its descendants are reached.
        /// </summary>
        private void DoUpDown( TreeListNodes nodes , Action<TreeListNode> action ) {
            foreach( TreeListNode node in nodes ) {
                action( node );
                DoUpDown( node.Nodes , action );
            }
        }

        /// <summary>
        /// Returns null when no node qualifies, the shared state when all qualifying nodes and
        /// their qualifying descendants agree, and Indeterminate otherwise. Nodes that are not
        /// Autoselect are skipped together with their subtrees. Example: two Autoselect roots, one
        /// Checked and one Unchecked, give Indeterminate.
        /// </summary>
        private static CheckState? GetCommonState( IEnumerable<TreeListNode> nodes ) {
            CheckState? result = null;
            foreach( var node in nodes ) {
                var n = node as PermissionTreeListNode;
                if( n == null || !n.PermissionGridItem.Autoselect ) {
                    continue;
                }
                var childrenResult = GetCommonState( node.Nodes );
                // The result is mixed when a node's qualifying descendants share a state that
                // differs from the node's own.
                if( childrenResult != null && node.CheckState != childrenResult ) {
                    return CheckState.Indeterminate;
                }
                if( result == null ) {
                    result = node.CheckState;
                } else
                if( result != node.CheckState ) {
                    return CheckState.Indeterminate;
                }
            }
            return result;
        }

        /// <summary>
        /// Sets Checked on every given node and all of its descendants, pre-order.
        /// </summary>
        private void UpdateNodes( IEnumerable<TreeListNode> nodes , bool isChecked ) {
            foreach( var node in nodes ) {
                node.Checked = isChecked;
                UpdateNodes( node.Nodes , isChecked );
            }
        }
    }
}

// Stand-in for DevExpress XtraTreeList.Nodes TreeListNode: a node of a tree list: its id (the data row index for bound trees), parent and children, expanded/checked/visible state, and cell values.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private bool _expanded;
        private CheckState _checkState;
        private bool _visible = true;
        private bool? _hasChildren;
        private object _tag;

        public TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            Nodes = new TreeListNodes(owner?.TreeList, this);
        }

        public int Id { get; }

        public TreeListNodes Owner { get; internal set; }

        public TreeList TreeList => Owner?.TreeList;

        public TreeListNode ParentNode => Owner?.ParentNode;

        public TreeListNodes Nodes { get; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public TreeListNode RootNode => ParentNode == null ? this : ParentNode.RootNode;

        public int Index => Owner?.IndexOf(this) ?? -1;

        public TreeListNode FirstNode => Nodes.FirstNode;

        public TreeListNode LastNode => Nodes.LastNode;

        public TreeListNode PrevNode => Index > 0 ? Owner[Index - 1] : null;

        public TreeListNode NextNode => Owner != null && Index >= 0 && Index < Owner.Count - 1 ? Owner[Index + 1] : null;

        public object[] UnboundData { get; internal set; }

        public bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                if (TreeList != null && !TreeList.RaiseBeforeExpandCollapse(this, value))
                {
                    return;
                }
                _expanded = value;
                TreeList?.OnNodeExpandedChanged(this);
            }
        }

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public virtual CheckState CheckState
        {
            get => _checkState;
            set
            {
                if (_checkState == value)
                {
                    return;
                }
                _checkState = value;
                TreeList?.OnNodeChanged(this, DevExpress.XtraTreeList.NodeChangeTypeEnum.CheckedState);
            }
        }

        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                TreeList?.OnNodeChanged(this, DevExpress.XtraTreeList.NodeChangeTypeEnum.Visible);
            }
        }

        public bool Selected
        {
            get => TreeList?.Selection.Contains(this) ?? false;
            set
            {
                if (TreeList == null)
                {
                    return;
                }
                if (value)
                {
                    TreeList.Selection.Add(this);
                }
                else
                {
                    TreeList.Selection.Remove(this);
                }
            }
        }

        public bool Focused => TreeList != null && ReferenceEquals(TreeList.FocusedNode, this);

        public virtual bool HasChildren
        {
            get => _hasChildren ?? Nodes.Count > 0;
            set
            {
                _hasChildren = value;
                TreeList?.OnNodeChanged(this, DevExpress.XtraTreeList.NodeChangeTypeEnum.HasChildren);
            }
        }

        public bool HasAsParent(TreeListNode node)
        {
            for (var parent = ParentNode; parent != null; parent = parent.ParentNode)
            {
                if (ReferenceEquals(parent, node))
                {
                    return true;
                }
            }
            return false;
        }

        public object Tag
        {
            get => _tag;
            set
            {
                _tag = value;
                TreeList?.OnNodeChanged(this, DevExpress.XtraTreeList.NodeChangeTypeEnum.Tag);
            }
        }

        /// <summary>
        /// These three image indexes are plain properties that raise no NodeChanged in this stub,
        /// unlike DevExpress, where setting each one raises NodeChanged of its own change kind.
        /// </summary>
        public int StateImageIndex { get; set; } = -1;

        public int ImageIndex { get; set; } = -1;

        public int SelectImageIndex { get; set; } = -1;

        public object this[object columnId]
        {
            get => GetValue(columnId);
            set => SetValue(columnId, value);
        }

        public object GetValue(object columnId) => TreeList?.GetNodeValue(this, TreeList.ResolveColumn(columnId), columnId as string);

        public void SetValue(object columnId, object value) => TreeList?.SetNodeValue(this, TreeList.ResolveColumn(columnId), columnId as string, value);

        public string GetDisplayText(object columnId) => TreeList?.GetNodeDisplayText(this, TreeList.ResolveColumn(columnId)) ?? string.Empty;

        public void ExpandAll()
        {
            Expanded = true;
            foreach (var child in Nodes)
            {
                child.ExpandAll();
            }
        }

        public void CollapseAll()
        {
            foreach (var child in Nodes)
            {
                child.CollapseAll();
            }
            Expanded = false;
        }

        internal void SetExpandedSilently(bool value) => _expanded = value;

        internal void SetCheckStateSilently(CheckState value) => _checkState = value;
    }
}

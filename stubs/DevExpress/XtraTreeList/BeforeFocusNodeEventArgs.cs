// Stand-in for DevExpress XtraTreeList BeforeFocusNodeEventArgs: a node about to get focus; a handler may refuse (CanFocus).
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }

        public bool CanFocus { get; set; } = true;
    }
}

// Stand-in for DevExpress XtraTreeList BeforeCollapseEventArgs: a node about to collapse; a handler may refuse (CanCollapse).
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node)
        {
        }

        public bool CanCollapse { get; set; } = true;
    }
}

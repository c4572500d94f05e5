// Stand-in for DevExpress XtraTreeList FilterNodeEventArgs: a node to show or hide; a handler sets Node.Visible and Handled.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node)
        {
        }

        public bool Handled { get; set; }
    }
}

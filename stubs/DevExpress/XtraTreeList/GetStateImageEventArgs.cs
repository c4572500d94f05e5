// Stand-in for DevExpress XtraTreeList GetStateImageEventArgs: lets a handler choose the state image of a node.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node)
        {
            NodeImageIndex = nodeImageIndex;
        }

        public int NodeImageIndex { get; set; }
    }
}

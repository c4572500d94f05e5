// Stand-in for DevExpress XtraTreeList.Nodes.Operations TreeListOperationDelegate: an action run on each node by the nodes iterator.

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public delegate void TreeListOperationDelegate(TreeListNode node);
}

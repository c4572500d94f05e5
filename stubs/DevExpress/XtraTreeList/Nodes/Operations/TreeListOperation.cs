// Stand-in for DevExpress XtraTreeList.Nodes.Operations TreeListOperation: an operation run on each node by the nodes iterator.

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        public virtual bool NeedsVisitChildren(TreeListNode node) => true;

        public virtual bool CanContinueIteration(TreeListNode node) => true;
    }
}

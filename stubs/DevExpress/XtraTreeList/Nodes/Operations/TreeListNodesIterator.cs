// Stand-in for DevExpress XtraTreeList.Nodes.Operations TreeListNodesIterator: runs an operation on every node of a tree list (or of a node list), parents before children.
using System;
using System.Linq;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public class TreeListNodesIterator
    {
        private readonly TreeList _treeList;

        public TreeListNodesIterator(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void DoOperation(TreeListOperation operation) => DoLocalOperation(operation, _treeList.Nodes);

        public void DoOperation(TreeListOperationDelegate operation) => DoLocalOperation(operation, _treeList.Nodes);

        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes) => Visit(nodes, operation.Execute, operation.NeedsVisitChildren, operation.CanContinueIteration);

        public void DoLocalOperation(TreeListOperationDelegate operation, TreeListNodes nodes) => Visit(nodes, x => operation(x), x => true, x => true);

        public void DoVisibleNodesOperation(TreeListOperation operation, TreeListNode from, TreeListNode to)
        {
            var visible = _treeList.GetVisibleNodes();
            var start = from == null ? 0 : visible.IndexOf(from);
            var end = to == null ? visible.Count - 1 : visible.IndexOf(to);
            for (var i = Math.Max(0, start); i <= end && i < visible.Count; i++)
            {
                operation.Execute(visible[i]);
            }
        }

        private static bool Visit(TreeListNodes nodes, Action<TreeListNode> execute, Func<TreeListNode, bool> visitChildren, Func<TreeListNode, bool> canContinue)
        {
            foreach (var node in nodes.ToList())
            {
                if (!canContinue(node))
                {
                    return false;
                }
                execute(node);
                if (visitChildren(node) && !Visit(node.Nodes, execute, visitChildren, canContinue))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

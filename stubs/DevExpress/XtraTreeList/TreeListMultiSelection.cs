// Stand-in for DevExpress XtraTreeList TreeListMultiSelection: the selected nodes of a tree list; changes raise the tree list's SelectionChanged.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList _treeList;
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public TreeListMultiSelection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => _nodes[index];

        public bool Contains(TreeListNode node) => _nodes.Contains(node);

        public void Add(TreeListNode node)
        {
            if (node == null || _nodes.Contains(node))
            {
                return;
            }
            if (!_treeList.OptionsSelection.MultiSelect)
            {
                _nodes.Clear();
            }
            _nodes.Add(node);
            _treeList.OnSelectionChanged(true);
        }

        public void Add(IEnumerable<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                if (node != null && !_nodes.Contains(node))
                {
                    _nodes.Add(node);
                }
            }
            _treeList.OnSelectionChanged(true);
        }

        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node))
            {
                _treeList.OnSelectionChanged(true);
            }
        }

        public void Clear()
        {
            if (_nodes.Count == 0)
            {
                return;
            }
            _nodes.Clear();
            _treeList.OnSelectionChanged(true);
        }

        public void Set(TreeListNode node)
        {
            _nodes.Clear();
            if (node != null)
            {
                _nodes.Add(node);
            }
            _treeList.OnSelectionChanged(true);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void SetSilently(IEnumerable<TreeListNode> nodes)
        {
            _nodes.Clear();
            _nodes.AddRange(nodes);
        }

        internal void RemoveMissing(ICollection<TreeListNode> present) => _nodes.RemoveAll(x => !present.Contains(x));
    }
}

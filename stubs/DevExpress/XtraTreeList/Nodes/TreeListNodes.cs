// Stand-in for DevExpress XtraTreeList.Nodes TreeListNodes: the child nodes of a node (or the root nodes of a tree list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public TreeListNodes(TreeList treeList) : this(treeList, null)
        {
        }

        public TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => _nodes[index];

        public TreeListNode FirstNode => _nodes.Count > 0 ? _nodes[0] : null;

        public TreeListNode LastNode => _nodes.Count > 0 ? _nodes[_nodes.Count - 1] : null;

        public int IndexOf(TreeListNode node) => _nodes.IndexOf(node);

        public bool Contains(TreeListNode node) => _nodes.Contains(node);

        public TreeListNode Add(object nodeData) => TreeList?.AppendNode(nodeData, ParentNode);

        public void Remove(TreeListNode node) => TreeList?.DeleteNode(node);

        public void Clear()
        {
            foreach (var node in _nodes.ToList())
            {
                TreeList?.DeleteNode(node);
            }
            _nodes.Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void AddNode(TreeListNode node)
        {
            node.Owner = this;
            _nodes.Add(node);
        }

        internal bool RemoveNode(TreeListNode node) => _nodes.Remove(node);

        internal void ClearNodes() => _nodes.Clear();

        internal void Sort(Comparison<TreeListNode> comparison)
        {
            var indexed = _nodes.Select((node, index) => (node, index)).ToList();
            indexed.Sort((a, b) =>
            {
                var result = comparison(a.node, b.node);
                return result != 0 ? result : a.index.CompareTo(b.index);
            });
            _nodes.Clear();
            _nodes.AddRange(indexed.Select(x => x.node));
        }
    }
}

// Stand-in for DevExpress XtraTreeList CreateCustomNodeEventArgs: lets a handler create the node object (of its own node class) for a node id.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CreateCustomNodeEventArgs : EventArgs
    {
        public CreateCustomNodeEventArgs(int nodeId, TreeListNodes owner, object tag)
        {
            NodeID = nodeId;
            Owner = owner;
            Tag = tag;
        }

        public int NodeID { get; }

        public TreeListNodes Owner { get; }

        public object Tag { get; }

        public TreeListNode Node { get; set; }
    }
}

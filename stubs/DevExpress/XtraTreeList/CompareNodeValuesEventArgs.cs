// Stand-in for DevExpress XtraTreeList CompareNodeValuesEventArgs: two sibling nodes compared by a column; Result holds the default comparison, which a handler may change.
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object nodeValue1, object nodeValue2, TreeListColumn column, SortOrder sortOrder, int result)
        {
            Node1 = node1;
            Node2 = node2;
            NodeValue1 = nodeValue1;
            NodeValue2 = nodeValue2;
            Column = column;
            SortOrder = sortOrder;
            Result = result;
        }

        public TreeListNode Node1 { get; }

        public TreeListNode Node2 { get; }

        public object NodeValue1 { get; }

        public object NodeValue2 { get; }

        public TreeListColumn Column { get; }

        public SortOrder SortOrder { get; }

        public int Result { get; set; }
    }
}

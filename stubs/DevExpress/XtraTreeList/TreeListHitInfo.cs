// Stand-in for DevExpress XtraTreeList TreeListHitInfo: what is under a point of a tree list (node, column, part).
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column, Point mousePoint)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
            MousePoint = mousePoint;
        }

        public HitInfoType HitInfoType { get; }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public Point MousePoint { get; }

        public bool InRow => Node != null;

        public bool InRowCell => HitInfoType == HitInfoType.Cell;

        public bool InColumnPanel => HitInfoType == HitInfoType.Column;
    }
}

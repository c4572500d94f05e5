// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridHitInfo: what is under a point of a grid view (row handle, column, part).
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(GridHitTest hitTest, int rowHandle, GridColumn column, Point hitPoint)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            Column = column;
            HitPoint = hitPoint;
        }

        public GridHitTest HitTest { get; }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public Point HitPoint { get; }

        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;

        public bool InRowCell => HitTest == GridHitTest.RowCell;

        public bool InColumn => HitTest == GridHitTest.Column;

        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge;

        public bool InGroupRow => InRow && RowHandle < 0 && RowHandle != GridControl.InvalidRowHandle;

        public bool InDataRow => InRow && RowHandle >= 0;

        public bool IsValid => HitTest != GridHitTest.None;
    }
}

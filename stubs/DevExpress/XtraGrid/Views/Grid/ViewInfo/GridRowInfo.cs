// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridRowInfo: a row shown on screen (handle and bounds).
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; }

        public Rectangle Bounds { get; }

        public Rectangle TotalBounds => Bounds;

        public virtual bool IsGroupRow => false;
    }
}

// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridViewRects: where the parts of a grid view lie on screen.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewRects
    {
        public GridViewRects(Rectangle rows)
        {
            Rows = rows;
        }

        /// <summary>The area of the data rows (below the column headers), in grid control coordinates.</summary>
        public Rectangle Rows { get; }
    }
}

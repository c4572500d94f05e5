// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridViewInfo: the rows a grid view shows on screen and the height it needs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Reads rows and sizes from the inner WinForms DataGridView instead of a DevExpress layout;
    /// with no grid control the rectangles are empty.
    /// </summary>
    public class GridViewInfo
    {
        private readonly GridView _view;

        public GridViewInfo(GridView view)
        {
            _view = view;
        }

        public GridView View => _view;

        /// <summary>Where the view's parts lie: the row area is the grid's client area below the column headers.</summary>
        public GridViewRects ViewRects
        {
            get
            {
                var grid = _view.GridControl?.InnerGrid;
                if (grid == null)
                {
                    return new GridViewRects(Rectangle.Empty);
                }
                var area = grid.DisplayRectangle;
                var header = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                var rows = new Rectangle(area.X + grid.Left, area.Y + grid.Top + header, area.Width, System.Math.Max(0, area.Height - header));
                return new GridViewRects(rows);
            }
        }

        /// <summary>The rows currently displayed.</summary>
        public List<GridRowInfo> RowsInfo
        {
            get
            {
                var result = new List<GridRowInfo>();
                var grid = _view.GridControl?.InnerGrid;
                if (grid == null || grid.RowCount == 0)
                {
                    return result;
                }
                var first = Math.Max(0, grid.FirstDisplayedScrollingRowIndex);
                var count = grid.DisplayedRowCount(true);
                for (var i = first; i < Math.Min(grid.RowCount, first + count); i++)
                {
                    var handle = _view.GetVisibleRowHandle(i);
                    var bounds = grid.GetRowDisplayRectangle(i, false);
                    if (_view.IsGroupRow(handle))
                    {
                        // Every group row gets the lowest-GroupIndex grouped column, even at
                        // nested levels, unlike DevExpress, where each gets its own level's
                        // column.
                        var column = _view.Columns.Where(x => x.GroupIndex >= 0).OrderBy(x => x.GroupIndex).FirstOrDefault();
                        result.Add(new GridGroupRowInfo(handle, bounds, column, _view.GetGroupRowValue(handle, null), Convert.ToString(_view.GetGroupRowValue(handle, null))));
                    }
                    else
                    {
                        result.Add(new GridRowInfo(handle, bounds));
                    }
                }
                return result;
            }
        }

        public Rectangle Bounds => _view.GridControl?.ClientRectangle ?? Rectangle.Empty;

        /// <summary>The height needed to show all rows (with the header), but no more than the bounds given.</summary>
        public int CalcRealViewHeight(Rectangle viewRect)
        {
            var grid = _view.GridControl?.InnerGrid;
            if (grid == null)
            {
                return viewRect.Height;
            }
            var header = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            var height = header + _view.RowCount * grid.RowTemplate.Height + 2;
            return Math.Min(viewRect.Height, height);
        }
    }
}

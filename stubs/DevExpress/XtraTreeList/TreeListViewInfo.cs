// Stand-in for DevExpress XtraTreeList TreeListViewInfo: the rows area of a tree list and how many rows fit in it.
using System;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraTreeList
{
    public class TreeListViewInfo
    {
        private readonly TreeList _treeList;

        public TreeListViewInfo(TreeList treeList)
        {
            _treeList = treeList;
        }

        public TreeListViewRects ViewRects
        {
            get
            {
                var grid = _treeList.InnerGrid;
                var header = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                var area = grid.DisplayRectangle;
                return new TreeListViewRects(new Rectangle(area.X, area.Y + header, area.Width, Math.Max(0, area.Height - header)));
            }
        }

        public int VisibleRowCount => _treeList.InnerGrid.DisplayedRowCount(false);
    }
}

// Stand-in for DevExpress XtraTreeList TreeListViewRects: where a tree list draws its rows.
using System.Drawing;

namespace DevExpress.XtraTreeList
{
    public class TreeListViewRects
    {
        public TreeListViewRects(Rectangle rows)
        {
            Rows = rows;
        }

        public Rectangle Rows { get; }
    }
}

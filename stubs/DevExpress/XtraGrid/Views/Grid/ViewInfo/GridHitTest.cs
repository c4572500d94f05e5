// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridHitTest: the part of a grid view under a point.
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        RowCell,
        Row,
        Column,
        ColumnEdge,
        RowIndicator,
        EmptyRow,
        GroupPanel,
        VScrollBar,
        HScrollBar
    }
}

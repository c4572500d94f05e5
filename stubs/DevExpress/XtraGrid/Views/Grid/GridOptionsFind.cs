// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsFind: find panel settings of a grid view.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsFind : ColumnViewOptionsFind
    {
    }
}

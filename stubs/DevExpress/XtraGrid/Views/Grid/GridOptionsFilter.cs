// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsFilter: filtering settings of a grid view.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsFilter : ColumnViewOptionsFilter
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowAutoFilter { get; set; } = true;
    }
}

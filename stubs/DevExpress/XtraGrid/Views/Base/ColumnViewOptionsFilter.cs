// Stand-in for DevExpress XtraGrid.Views.Base ColumnViewOptionsFilter: filtering settings of a view.

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;

        public bool AllowColumnMRUFilterList { get; set; } = true;

        public bool AllowMRUFilterList { get; set; } = true;

        public bool ShowAllTableValuesInFilterPopup { get; set; }

        public bool ShowAllValuesInCheckedFilterPopup { get; set; } = true;

        public bool AllowFilterIncrementalSearch { get; set; } = true;
    }
}

// Stand-in for DevExpress XtraGrid.Columns OptionsColumnFilter: whether a column can be filtered; settings only.

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowAutoFilter { get; set; } = true;

        public bool ShowEmptyDateFilter { get; set; } = true;

        public bool ImmediateUpdateAutoFilter { get; set; } = true;

        public bool AllowFilterModeChanging { get; set; } = true;
    }
}

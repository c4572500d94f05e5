// Stand-in for DevExpress XtraTreeList.Columns TreeListOptionsColumnFilter: whether a tree list column can be filtered; settings only.

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowAutoFilter { get; set; } = true;

        public bool ShowEmptyDateFilter { get; set; } = true;
    }
}

// Stand-in for DevExpress XtraTreeList TreeListOptionsFilter: filtering settings of a tree list.

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }

        public bool AllowFilterEditor { get; set; } = true;

        public bool ShowAllValuesInCheckedFilterPopup { get; set; } = true;

        public bool AllowColumnMRUFilterList { get; set; } = true;

        public bool AllowMRUFilterList { get; set; } = true;
    }
}

// Stand-in for DevExpress XtraTreeList TreeListOptionsLayout: settings for saving and restoring a tree list's layout.

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; } = true;

        public bool RemoveOldColumns { get; set; } = true;

        public bool StoreAppearance { get; set; }
    }
}

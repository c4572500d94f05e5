// Stand-in for DevExpress XtraTreeList TreeListOptionsFind: find panel settings of a tree list.

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;

        public bool AlwaysVisible { get; set; }

        public int FindDelay { get; set; } = 1000;
    }
}

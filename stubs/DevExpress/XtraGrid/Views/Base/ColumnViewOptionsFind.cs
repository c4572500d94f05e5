// Stand-in for DevExpress XtraGrid.Views.Base ColumnViewOptionsFind: find panel settings of a view.

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;

        public bool AlwaysVisible { get; set; }

        public bool ShowCloseButton { get; set; } = true;

        public int FindDelay { get; set; } = 1000;

        public string FindNullPrompt { get; set; }
    }
}

// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsPrint: print and export settings of a grid view.
using DevExpress.Utils.Controls;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsPrint : BaseOptions
    {
        public bool AllowMultilineHeaders { get; set; }

        public bool AutoWidth { get; set; } = true;

        public bool ExpandAllDetails { get; set; }

        public bool ExpandAllGroups { get; set; } = true;

        public bool PrintHorzLines { get; set; } = true;

        public bool PrintVertLines { get; set; } = true;

        public bool PrintHeader { get; set; } = true;

        public bool PrintSelectedRowsOnly { get; set; }

        public bool ShowPrintExportProgress { get; set; } = true;

        public bool UsePrintStyles { get; set; } = true;
    }
}

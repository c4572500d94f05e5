// Stand-in for DevExpress XtraTreeList TreeListOptionsPrint: print and export settings of a tree list.
using DevExpress.Utils.Controls;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsPrint : BaseOptions
    {
        public bool PrintHorzLines { get; set; } = true;

        public bool PrintVertLines { get; set; } = true;

        public bool PrintAllNodes { get; set; }

        public bool PrintTree { get; set; } = true;

        public bool AutoWidth { get; set; } = true;

        public bool UsePrintStyles { get; set; } = true;

        public bool ShowPrintExportProgress { get; set; } = true;

        public bool PrintPageHeader { get; set; } = true;
    }
}

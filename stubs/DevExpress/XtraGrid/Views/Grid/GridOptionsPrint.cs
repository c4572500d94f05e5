// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsPrint: print and export settings of a grid view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsPrint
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

        public void Assign(GridOptionsPrint options)
        {
            if (options == null)
            {
                return;
            }
            AllowMultilineHeaders = options.AllowMultilineHeaders;
            AutoWidth = options.AutoWidth;
            ExpandAllDetails = options.ExpandAllDetails;
            ExpandAllGroups = options.ExpandAllGroups;
            PrintHorzLines = options.PrintHorzLines;
            PrintVertLines = options.PrintVertLines;
            PrintHeader = options.PrintHeader;
            PrintSelectedRowsOnly = options.PrintSelectedRowsOnly;
            ShowPrintExportProgress = options.ShowPrintExportProgress;
            UsePrintStyles = options.UsePrintStyles;
        }
    }
}

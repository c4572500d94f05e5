// Stand-in for DevExpress XtraTreeList TreeListOptionsView: display settings of a tree list (check boxes, headers, lines, root, buttons, focus style).
using System;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        /// <summary>
        /// Only the eight properties with backing fields raise Changed in this stub, on every set
        /// even of the same value; DevExpress notifies a change of any option, and only when its
        /// value differs.
        /// </summary>
        internal event EventHandler Changed;

        private bool _showCheckBoxes;
        private bool _showColumns = true;
        private bool _showIndicator = true;
        private bool _showHorzLines = true;
        private bool _showVertLines = true;
        private bool _showRoot = true;
        private bool _showButtons = true;
        private bool _autoWidth = true;

        public bool ShowCheckBoxes
        {
            get => _showCheckBoxes;
            set { _showCheckBoxes = value; OnChanged(); }
        }

        public bool ShowColumns
        {
            get => _showColumns;
            set { _showColumns = value; OnChanged(); }
        }

        public bool ShowIndicator
        {
            get => _showIndicator;
            set { _showIndicator = value; OnChanged(); }
        }

        public bool ShowHorzLines
        {
            get => _showHorzLines;
            set { _showHorzLines = value; OnChanged(); }
        }

        public bool ShowVertLines
        {
            get => _showVertLines;
            set { _showVertLines = value; OnChanged(); }
        }

        public bool ShowRoot
        {
            get => _showRoot;
            set { _showRoot = value; OnChanged(); }
        }

        public bool ShowButtons
        {
            get => _showButtons;
            set { _showButtons = value; OnChanged(); }
        }

        public bool AutoWidth
        {
            get => _autoWidth;
            set { _autoWidth = value; OnChanged(); }
        }

        public bool AllowGlyphSkinning { get; set; }

        public bool AllowHtmlDrawHeaders { get; set; }

        public bool ShowIndentAsRowStyle { get; set; }

        public bool ShowFocusedFrame { get; set; } = true;

        public bool ShowSummaryFooter { get; set; }

        public bool ShowPreview { get; set; }

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public int BestFitMaxNodeCount { get; set; } = -1;

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public DevExpress.Utils.DefaultBoolean ShowBandsMode { get; set; }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsView: display settings of a grid view (headers, indicator, lines, auto width...).
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        internal event EventHandler Changed;

        private bool _showIndicator = true;
        private bool _showColumnHeaders = true;
        private bool _columnAutoWidth = true;
        private bool _rowAutoHeight;
        private DefaultBoolean _showHorizontalLines = DefaultBoolean.Default;
        private DefaultBoolean _showVerticalLines = DefaultBoolean.Default;

        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator
        {
            get => _showIndicator;
            set { _showIndicator = value; OnChanged(); }
        }

        public bool ShowColumnHeaders
        {
            get => _showColumnHeaders;
            set { _showColumnHeaders = value; OnChanged(); }
        }

        public bool ColumnAutoWidth
        {
            get => _columnAutoWidth;
            set { _columnAutoWidth = value; OnChanged(); }
        }

        public bool RowAutoHeight
        {
            get => _rowAutoHeight;
            set { _rowAutoHeight = value; OnChanged(); }
        }

        public DefaultBoolean ShowHorizontalLines
        {
            get => _showHorizontalLines;
            set { _showHorizontalLines = value; OnChanged(); }
        }

        public DefaultBoolean ShowVerticalLines
        {
            get => _showVerticalLines;
            set { _showVerticalLines = value; OnChanged(); }
        }

        public bool ShowGroupExpandCollapseButtons { get; set; } = true;

        public bool ShowDetailButtons { get; set; } = true;

        public bool ShowFooter { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowViewCaption { get; set; }

        public bool ShowPreview { get; set; }

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public bool AllowHtmlDrawHeaders { get; set; }

        public bool AllowHtmlDrawGroups { get; set; } = true;

        public bool AllowCellMerge { get; set; }

        public int BestFitMaxRowCount { get; set; } = -1;

        public int FixedLineWidth { get; set; } = 2;

        /// <summary>
        /// Copies only the settings below and leaves ShowFooter, ShowAutoFilterRow, ShowPreview and
        /// the other plain properties unchanged, while DevExpress's Assign copies every view
        /// option.
        /// </summary>
        public void Assign(GridOptionsView options)
        {
            ShowGroupPanel = options.ShowGroupPanel;
            _showIndicator = options._showIndicator;
            _showColumnHeaders = options._showColumnHeaders;
            _columnAutoWidth = options._columnAutoWidth;
            _rowAutoHeight = options._rowAutoHeight;
            _showHorizontalLines = options._showHorizontalLines;
            _showVerticalLines = options._showVerticalLines;
            EnableAppearanceEvenRow = options.EnableAppearanceEvenRow;
            EnableAppearanceOddRow = options.EnableAppearanceOddRow;
            OnChanged();
        }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

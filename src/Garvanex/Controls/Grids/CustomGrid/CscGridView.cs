using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// View of a console grid: owns the binder that builds its columns and the handler that ties
    /// it to its model, shows <see cref="NoDataText"/> when it has no rows, and raises
    /// <see cref="RowDoubleClicked"/> with the item of the double-clicked row.
    /// </summary>
    public class CscGridView : GridView
    {
        private GridViewBinder _gridViewBinder;
        private GridViewHandler _gridViewHandler;

        public CscGridView()
        {
            DoubleClick += CscGridView_DoubleClick;
        }

        public CscGridView(GridControl gridControl) : base(gridControl)
        {
            DoubleClick += CscGridView_DoubleClick;
        }

        public event EventHandler<RowDoubleClickedEventArgs> RowDoubleClicked;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridViewBinder GridViewBinder
        {
            get { return _gridViewBinder ?? (_gridViewBinder = new GridViewBinder(this)); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridViewHandler GridViewHandler
        {
            get { return _gridViewHandler ?? (_gridViewHandler = new GridViewHandler(this)); }
        }

        /// <summary>The text shown when the grid has no rows.</summary>
        [DefaultValue(null)]
        public string NoDataText { get; set; }

        /// <summary>The column a typed key searches in.</summary>
        [DefaultValue(null)]
        public GridColumn QuickSearchGridColumn { get; set; }

        public RowColoringMode RowColoringMode { get; set; }

        public Color HotTrackBackColor { get; set; }

        [DefaultValue(false)]
        public bool IsHotTrackEnabled { get; set; }

        [DefaultValue(false)]
        public bool IsGroupHotTrackEnabled { get; set; }

        [DefaultValue(false)]
        public bool DrawGroupLines { get; set; }

        [DefaultValue(false)]
        public bool EnableInvertSelection { get; set; }

        [DefaultValue(false)]
        public bool AllowGroupSelectionWhenNoChildrenSelected { get; set; }

        [DefaultValue(false)]
        public bool IsAllGroupSelectedOnGroupClick { get; set; }

        [DefaultValue(0)]
        public int MinRowHeight { get; set; }

        [DefaultValue(0)]
        public int MaxRowHeight { get; set; }

        [DefaultValue(0)]
        public int FixedLineWidth { get; set; }

        private void CscGridView_DoubleClick(object sender, EventArgs e)
        {
            int handle = FocusedRowHandle;
            if (!IsValidRowHandle(handle))
                return;
            RowDoubleClicked?.Invoke(this, new RowDoubleClickedEventArgs(GetRow(handle), handle));
        }
    }
}

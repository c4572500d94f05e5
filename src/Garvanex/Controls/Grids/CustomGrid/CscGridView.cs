using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using System.Drawing;
using DevExpress.Utils;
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
            FocusedRowChanged += CscGridView_FocusedRowChanged;
        }

        public CscGridView(GridControl gridControl) : base(gridControl)
        {
            DoubleClick += CscGridView_DoubleClick;
            FocusedRowChanged += CscGridView_FocusedRowChanged;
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

        [DefaultValue(false)]
        public bool DrawGroupLines { get; set; }

        [DefaultValue(null)]
        public bool? EnableInvertSelection { get; set; }

        [DefaultValue(false)]
        public bool AllowGroupSelectionWhenNoChildrenSelected { get; set; }

        [DefaultValue(false)]
        public bool IsAllGroupSelectedOnGroupClick { get; set; }

        [DefaultValue(0)]
        public int MaxRowHeight { get; set; }

        [DefaultValue(0)]
        public int FixedLineWidth { get; set; }

        /// <summary>
        /// Gives the search the texts of the visible searchable columns as the grid shows them.
        /// </summary>
        public void FillSearchableEventArgs(SearchableEventArgs e)
        {
            e.RowReader = new RowReader(this);
        }

        /// <summary>
        /// Reads a data-source row through the view: its shown text when the row is in the view,
        /// otherwise its value formatted as the column formats it (rows hidden by a search).
        /// </summary>
        private sealed class RowReader : IRowReader
        {
            private readonly CscGridView _view;

            public RowReader(CscGridView view)
            {
                _view = view;
                SearchableColumnsInfo = view.VisibleColumns
                    .Where(x => !string.IsNullOrEmpty(x.FieldName) && ((x as CscGridColumn)?.IsSearchable ?? true))
                    .Select(x => x.FieldName)
                    .ToArray();
            }

            public string[] SearchableColumnsInfo { get; }

            public string GetDisplayText(int rowIndex, string fieldName)
            {
                var column = _view.Columns.ColumnByFieldName(fieldName);
                if (column == null)
                    return string.Empty;
                var rowHandle = _view.GetRowHandle(rowIndex);
                if (rowHandle != GridControl.InvalidRowHandle)
                    return _view.GetRowCellDisplayText(rowHandle, column);

                var list = _view.DataSource as IList;
                if (list == null || rowIndex < 0 || rowIndex >= list.Count)
                    return string.Empty;
                var row = list[rowIndex];
                var value = row == null ? null : TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
                var text = column.ColumnEdit != null
                    ? column.ColumnEdit.GetDisplayText(column.DisplayFormat.IsEmpty ? column.ColumnEdit.DisplayFormat : column.DisplayFormat, value)
                    : column.DisplayFormat.GetDisplayText(value);
                return text ?? string.Empty;
            }
        }

        /// <summary>The console's usual grid look (see <see cref="GridViewExtensions.DefaultUi"/>).</summary>
        public CscGridView DefaultUi()
        {
            GridViewExtensions.DefaultUi(this);
            return this;
        }

        public CscGridView DefaultGroupUi()
        {
            GridViewExtensions.DefaultGroupUi(this);
            return this;
        }

        public CscGridView Readonly()
        {
            GridViewExtensions.Readonly(this);
            return this;
        }

        public CscGridView MultiSelect()
        {
            GridViewExtensions.MultiSelect(this);
            return this;
        }

        public CscGridView SingleSelect()
        {
            GridViewExtensions.SingleSelect(this);
            return this;
        }

        public CscGridView CapitalizeColumnCaptions()
        {
            GridViewExtensions.CapitalizeColumnCaptions(this);
            return this;
        }

        public CscGridView ColumnAutoWidth(bool autoWidth = true)
        {
            GridViewExtensions.ColumnAutoWidth(this, autoWidth);
            return this;
        }

        public CscGridView RowAutoHeight()
        {
            GridViewExtensions.RowAutoHeight(this);
            return this;
        }

        /// <summary>Rows as high as their contents need when <paramref name="enabled"/> (see GridViewExtensions).</summary>
        public CscGridView RowAutoHeight(bool enabled, int maxHeight = 0)
        {
            GridViewExtensions.RowAutoHeight(this, enabled, maxHeight);
            return this;
        }

        /// <summary>The images that HTML-formatted cells of this view show.</summary>
        public CscGridView SetHtmlImages(ImageCollection images)
        {
            HtmlImages = images;
            return this;
        }

        /// <summary>Rows can be selected only with the mouse or keyboard, not all at once by Ctrl+A.</summary>
        public CscGridView RestrictSelection()
        {
            IsSelectionRestricted = true;
            return this;
        }

        [Browsable(false)]
        public bool IsSelectionRestricted { get; private set; }

        /// <summary>The layout of the view's rows as drawn.</summary>
        [Browsable(false)]
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo GridViewInfo
        {
            get { return GetViewInfo(); }
        }

        /// <summary>
        /// Focuses the first row whose item reports an error of <paramref name="errorType"/> (for the
        /// row or one of the view's columns); returns whether there was one.
        /// </summary>
        public bool FocusOnFirstError(DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType)
        {
            for (int i = 0; i < DataRowCount; i++)
            {
                int handle = GetRowHandle(i);
                var item = GetRow(handle) as DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo;
                if (item == null)
                    continue;
                var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                item.GetError(info);
                bool hasError = info.ErrorType == errorType && !string.IsNullOrEmpty(info.ErrorText);
                foreach (GridColumn column in Columns)
                {
                    if (hasError)
                        break;
                    var columnInfo = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                    item.GetPropertyError(column.FieldName, columnInfo);
                    hasError = columnInfo.ErrorType == errorType && !string.IsNullOrEmpty(columnInfo.ErrorText);
                }
                if (hasError)
                {
                    FocusedRowHandle = handle;
                    MakeRowVisible(handle);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Selecting a row also focuses it, and the focused row is selected.</summary>
        public CscGridView AutoSelectFocused()
        {
            AutoSelectFocusedRow = true;
            return this;
        }

        public IDisposable WithDataUpdateLock()
        {
            return GridViewExtensions.WithDataUpdateLock(this);
        }

        [DefaultValue(false)]
        public bool AutoSelectFocusedRow { get; set; }

        [DefaultValue(false)]
        public bool AutoFocusVisibleRow { get; set; }

        [DefaultValue(false)]
        public bool AutoRefreshVisibleRows { get; set; }

        [DefaultValue(false)]
        public bool AutoUpdateFocusedRowHandleOnEnter { get; set; }

        /// <summary>
        /// Rows cannot be selected: one row at a time, and neither the selected nor the focused row
        /// is highlighted.
        /// </summary>
        public CscGridView DisableSelection()
        {
            OptionsSelection.MultiSelect = false;
            OptionsSelection.EnableAppearanceFocusedRow = false;
            OptionsSelection.EnableAppearanceFocusedCell = false;
            OptionsSelection.EnableAppearanceHideSelection = false;
            return this;
        }

        /// <summary>The handle of the visible row after <paramref name="rowHandle"/>, or int.MinValue when there is none.</summary>
        public int GetNextVisibleRow(int rowHandle)
        {
            var index = GetVisibleIndex(rowHandle);
            return index >= 0 && index + 1 < RowCount ? GetVisibleRowHandle(index + 1) : int.MinValue;
        }

        /// <summary>The handle of the visible row before <paramref name="rowHandle"/>, or int.MinValue when there is none.</summary>
        public int GetPrevVisibleRow(int rowHandle)
        {
            var index = GetVisibleIndex(rowHandle);
            return index > 0 && index - 1 < RowCount ? GetVisibleRowHandle(index - 1) : int.MinValue;
        }

        /// <summary>Enter moves the focus to the next row, as in a spreadsheet.</summary>
        public CscGridView ExcelLikeEnterKey()
        {
            KeyDown -= ExcelLikeEnterKey_KeyDown;
            KeyDown += ExcelLikeEnterKey_KeyDown;
            return this;
        }

        /// <summary>
        /// <paramref name="backColor"/> (the view's row colour when empty) tinted with
        /// <paramref name="tint"/>: each channel moves halfway to the tint, weighted by the tint's
        /// alpha.
        /// </summary>
        public Color BlendBackColor(Color backColor, Color tint)
        {
            if (backColor.IsEmpty)
                backColor = Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : SystemColors.Window;
            if (tint.IsEmpty)
                return backColor;
            var weight = tint.A / 255f / 2f;
            int Mix(int from, int to) => (int)Math.Round(from + (to - from) * weight);
            return Color.FromArgb(Math.Max(backColor.A, tint.A), Mix(backColor.R, tint.R), Mix(backColor.G, tint.G), Mix(backColor.B, tint.B));
        }

        private void ExcelLikeEnterKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Enter || e.Modifiers != System.Windows.Forms.Keys.None)
                return;
            MoveNext();
            e.Handled = true;
        }

        /// <summary>
        /// With <see cref="AutoSelectFocusedRow"/>, a row focused without Ctrl or Shift (also by the grid itself, as after a
        /// refresh) is the selected row.
        /// </summary>
        private void CscGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (!AutoSelectFocusedRow || !IsDataRow(e.FocusedRowHandle) || IsRowSelected(e.FocusedRowHandle) || (System.Windows.Forms.Control.ModifierKeys & (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)) != 0)
                return;
            ClearSelection();
            SelectRow(e.FocusedRowHandle);
        }

        private void CscGridView_DoubleClick(object sender, EventArgs e)
        {
            int handle = FocusedRowHandle;
            if (!IsValidRowHandle(handle))
                return;
            RowDoubleClicked?.Invoke(this, new RowDoubleClickedEventArgs(GetRow(handle), handle));
        }
    }
}

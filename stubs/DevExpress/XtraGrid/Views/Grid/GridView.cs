// Stand-in for DevExpress XtraGrid.Views.Grid GridView: the table view of a grid control: its options and appearances applied to the DataGridView, row and cell style events, row clicks, context menus, hit tests and best fit.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private int _rowHeight = -1;

        public GridView()
        {
            OptionsView.Changed += (s, e) => ApplyOptions();
            OptionsBehavior.Changed += (s, e) => ApplyOptions();
            OptionsSelection.Changed += (s, e) => ApplyOptions();
            OptionsCustomization.Changed += (s, e) => ApplyOptions();
            Appearance.Changed += (s, e) => ApplyOptions();
        }

        public GridView(GridControl gridControl) : this()
        {
            GridControl = gridControl;
        }

        public event RowStyleEventHandler RowStyle;

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowClickEventHandler RowClick;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        /// <summary>Raised for each group row before it is drawn; a handler may replace its text.</summary>
        public event EventHandler<GroupRowDisplayTextEventArgs> CalculatingGroupRowDisplayText;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public new GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public new GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public int RowHeight
        {
            get => _rowHeight;
            set
            {
                _rowHeight = value;
                ApplyOptions();
            }
        }

        public int GroupRowHeight { get; set; } = -1;

        public int ColumnPanelRowHeight { get; set; } = -1;

        public int HorzScrollStep { get; set; }

        public ScrollVisibility VertScrollVisibility { get; set; }

        public ScrollVisibility HorzScrollVisibility { get; set; }

        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        public string NewItemRowText { get; set; }

        /// <summary>
        /// Always false in this stub, while DevExpress's GridView reports true as long as the user
        /// is dragging a column or row edge to resize it.
        /// </summary>
        public bool IsSizingState => false;

        /// <summary>The back color of the row under the mouse when hot tracking is on; empty keeps the row's own color.</summary>
        public Color HotTrackBackColor { get; set; }

        public bool IsHotTrackEnabled { get; set; }

        public bool IsGroupHotTrackEnabled { get; set; }

        /// <summary>The least height of a row; 0 sets no limit.</summary>
        public int MinRowHeight { get; set; }

        /// <summary>Whether the rows keeper (which keeps selection and expanded groups over a data refresh) is used the other way round from its default.</summary>
        public bool InvertUseRowsKeeper { get; private set; }

        public void SetInvertUseRowsKeeper(bool invert) => InvertUseRowsKeeper = invert;

        public void ExpandAllGroups() => SetAllGroupsExpanded(true);

        public void CollapseAllGroups() => SetAllGroupsExpanded(false);

        public void ExpandGroupRow(int rowHandle) => SetGroupExpanded(rowHandle, true, false);

        public void ExpandGroupRow(int rowHandle, bool expanded, bool recursive) => SetGroupExpanded(rowHandle, expanded, recursive);

        public void CollapseGroupRow(int rowHandle) => SetGroupExpanded(rowHandle, false, false);

        public void SetRowExpanded(int rowHandle, bool expanded) => SetGroupExpanded(rowHandle, expanded, false);

        public object GetGroupRowValue(int rowHandle) => GetGroupRowValue(rowHandle, null);

        /// <summary>
        /// Builds a new GridViewInfo on every call, while DevExpress returns the view info object
        /// that the view itself keeps and updates.
        /// </summary>
        public GridViewInfo GetViewInfo() => new GridViewInfo(this);

        /// <summary>What lies under a point given in grid control coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var grid = GridControl?.InnerGrid;
            if (grid == null)
            {
                return new GridHitInfo(GridHitTest.None, GridControl.InvalidRowHandle, null, point);
            }
            var hit = grid.HitTest(point.X, point.Y);
            var column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            var handle = HandleAt(hit.RowIndex);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    return new GridHitInfo(IsGroupRow(handle) ? GridHitTest.Row : GridHitTest.RowCell, handle, IsGroupRow(handle) ? null : column, point);
                case DataGridViewHitTestType.RowHeader:
                    return new GridHitInfo(GridHitTest.RowIndicator, handle, null, point);
                case DataGridViewHitTestType.ColumnHeader:
                    return new GridHitInfo(GridHitTest.Column, GridControl.InvalidRowHandle, column, point);
                case DataGridViewHitTestType.VerticalScrollBar:
                    return new GridHitInfo(GridHitTest.VScrollBar, GridControl.InvalidRowHandle, null, point);
                case DataGridViewHitTestType.HorizontalScrollBar:
                    return new GridHitInfo(GridHitTest.HScrollBar, GridControl.InvalidRowHandle, null, point);
                default:
                    return new GridHitInfo(GridHitTest.EmptyRow, GridControl.InvalidRowHandle, null, point);
            }
        }

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        /// <summary>Sizes every visible column to its content.</summary>
        public void BestFitColumns()
        {
            foreach (var column in Columns.Where(x => x.Visible).ToList())
            {
                column.BestFit();
            }
        }

        /// <summary>
        /// The argument is ignored here and the call does the same as BestFitColumns(). In
        /// DevExpress, true limits the width calculation to the rows shown on screen.
        /// </summary>
        public void BestFitColumns(bool onlyVisibleRows) => BestFitColumns();

        protected override bool IsMultiSelect => OptionsSelection.MultiSelect;

        protected override bool AutoExpandGroups => OptionsBehavior.AutoExpandAllGroups;

        protected override bool HtmlHeaders => OptionsView.AllowHtmlDrawHeaders;

        protected override bool HtmlGroups => OptionsView.AllowHtmlDrawGroups;

        /// <summary>Raises CustomDrawGroupRow; a handler may change the group text or paint the row itself.</summary>
        protected override bool DrawGroupRow(GraphicsCache cache, Rectangle bounds, int rowHandle, ref string text)
        {
            if (CalculatingGroupRowDisplayText != null)
            {
                var display = new GroupRowDisplayTextEventArgs(rowHandle, GetGroupRowInfo(rowHandle).Column, text);
                CalculatingGroupRowDisplayText(this, display);
                text = display.Text;
            }
            if (CustomDrawGroupRow == null)
            {
                return false;
            }
            var group = GetGroupRowInfo(rowHandle);
            var info = new GridGroupRowInfo(rowHandle, bounds, group.Column, group.Value, text) { GroupExpanded = GetRowExpanded(rowHandle) };
            var args = new RowObjectCustomDrawEventArgs(cache, bounds, Appearance.GroupRow, rowHandle, info, null);
            CustomDrawGroupRow(this, args);
            text = info.GroupText;
            return args.Handled;
        }

        protected override bool IsEditable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        protected override bool AllowUserSort => OptionsCustomization.AllowSort;

        protected override void ApplyOptions()
        {
            base.ApplyOptions();
            var grid = GridControl?.InnerGrid;
            if (grid == null)
            {
                return;
            }
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            // a header of more lines (HTML's line breaks) makes the headers as high as it needs
            var lines = grid.Columns.Cast<DataGridViewColumn>().Select(x => x.HeaderText.Split('\n').Length).DefaultIfEmpty(1).Max();
            if (lines > 1)
            {
                grid.ColumnHeadersHeight = Math.Max(grid.ColumnHeadersHeight, lines * (grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font).Height + 8);
            }
            // A grid with frozen columns cannot fill its width (the DataGridView refuses it): such a grid keeps its widths.
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth && !grid.Columns.Cast<DataGridViewColumn>().Any(x => x.Frozen)
                ? DataGridViewAutoSizeColumnsMode.Fill
                : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            var horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            var vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            grid.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (_rowHeight > 0)
            {
                grid.RowTemplate.Height = _rowHeight;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.Index >= 0 && row.Height != _rowHeight)
                    {
                        row.Height = _rowHeight;
                    }
                }
            }
            if (Appearance.Empty.Options.UseBackColor && !Appearance.Empty.BackColor.IsEmpty)
            {
                grid.BackgroundColor = Appearance.Empty.BackColor;
            }
            ApplyAppearance(Appearance.Row, grid.DefaultCellStyle);
            ApplyAppearance(Appearance.HeaderPanel, grid.ColumnHeadersDefaultCellStyle);
            if (Appearance.SelectedRow.Options.UseBackColor)
            {
                grid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            }
            if (Appearance.SelectedRow.Options.UseForeColor)
            {
                grid.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor;
            }
            if (Appearance.FocusedRow.Options.UseBackColor && !OptionsSelection.MultiSelect)
            {
                grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            }
            if (Appearance.FocusedRow.Options.UseForeColor && !OptionsSelection.MultiSelect)
            {
                grid.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            }
            // a selection colour of its own without a text colour keeps the rows' text colour (as the skins' light selections do)
            if ((Appearance.SelectedRow.Options.UseBackColor || Appearance.FocusedRow.Options.UseBackColor) && !Appearance.SelectedRow.Options.UseForeColor && !Appearance.FocusedRow.Options.UseForeColor)
            {
                grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : grid.DefaultCellStyle.ForeColor;
            }
            grid.Invalidate();
        }

        protected override void FormatCell(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            if (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 0)
            {
                ApplyAppearance(Appearance.EvenRow, style);
            }
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 1)
            {
                ApplyAppearance(Appearance.OddRow, style);
            }
            base.FormatCell(rowHandle, column, style);
            if (RowStyle != null)
            {
                var e = new RowStyleEventArgs(rowHandle, new AppearanceObjectEx());
                RowStyle(this, e);
                ApplyAppearance(e.Appearance, style);
                if (e.HighPriority && e.Appearance.Options.UseBackColor)
                {
                    style.SelectionBackColor = e.Appearance.BackColor;
                }
                if (e.HighPriority && e.Appearance.Options.UseForeColor)
                {
                    style.SelectionForeColor = e.Appearance.ForeColor;
                }
            }
            if (RowCellStyle != null)
            {
                var e = new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), new AppearanceObjectEx());
                RowCellStyle(this, e);
                ApplyAppearance(e.Appearance, style);
            }
            if (!OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.MultiSelect)
            {
                style.SelectionBackColor = style.BackColor.IsEmpty ? SystemColors.Window : style.BackColor;
                style.SelectionForeColor = style.ForeColor.IsEmpty ? SystemColors.ControlText : style.ForeColor;
            }
        }

        protected override void OnRowClick(int rowHandle, MouseEventArgs e)
        {
            base.OnRowClick(rowHandle, e);
            RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle));
        }

        /// <summary>Raises PopupMenuShowing for the part under the point and shows the menu a handler supplied.</summary>
        protected override void OnRightClick(Point location)
        {
            var hit = CalcHitInfo(location);
            var menuType = hit.InColumn ? GridMenuType.Column : hit.InGroupRow ? GridMenuType.Group : hit.InRow ? GridMenuType.Row : GridMenuType.User;
            if (hit.InRow && IsValidRowHandle(hit.RowHandle) && !IsRowSelected(hit.RowHandle))
            {
                FocusedRowHandle = hit.RowHandle;
            }
            // The menu starts as null for every menu type, so nothing is shown unless a handler
            // supplies one. DevExpress fills the argument with its built-in menu for column
            // headers, which handlers usually extend.
            var e = new PopupMenuShowingEventArgs(menuType, null, hit, location);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0 && GridControl != null)
            {
                e.Menu.Show(new SkinMenuManager(UserLookAndFeel.Default), GridControl, location);
            }
        }
    }
}

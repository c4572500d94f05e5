// Stand-in for DevExpress XtraGrid.Views.Base ColumnView: a view with columns over the data source rows: filters and sorts them, focuses and selects rows by handle, reads and writes cell values, and shows them in the grid control's DataGridView (HTML text of a cell as its images and texts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        private readonly List<int> _rows = new List<int>();
        private readonly List<int> _display = new List<int>();
        private readonly Dictionary<int, int> _displayIndex = new Dictionary<int, int>();
        private readonly Dictionary<int, GroupRow> _groupRows = new Dictionary<int, GroupRow>();
        private readonly List<GroupRow> _topGroups = new List<GroupRow>();
        private readonly Dictionary<string, bool> _groupExpanded = new Dictionary<string, bool>();
        private readonly HashSet<object> _selected = new HashSet<object>();
        private readonly Dictionary<string, PropertyDescriptor> _descriptors = new Dictionary<string, PropertyDescriptor>();
        private IList _list;
        private IBindingList _bindingList;
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private object _focusedRow;
        private bool _syncing;
        private bool _columnsDirty = true;
        private string _findFilterText = string.Empty;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event EventHandler FocusedColumnChanged;

        public event SelectionChangedEventHandler SelectionChanged;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event CustomColumnSortEventHandler CustomColumnGroup;

        public event RowFilterEventHandler CustomRowFilter;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event CellValueChangedEventHandler CellValueChanged;

        public event CancelEventHandler ShowingEditor;

        public event EventHandler StartSorting;

        public event EventHandler EndSorting;

        public event EventHandler StartGrouping;

        public event EventHandler EndGrouping;

        public event EventHandler ColumnFilterChanged;

        public GridColumnCollection Columns { get; }

        public GridColumnCollection VisibleColumns
        {
            get
            {
                var result = new GridColumnCollection(null);
                foreach (var column in Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex))
                {
                    result.Add(column);
                }
                return result;
            }
        }

        public GridColumnCollection SortedColumns
        {
            get
            {
                var result = new GridColumnCollection(null);
                foreach (var column in GetSortColumns())
                {
                    result.Add(column);
                }
                return result;
            }
        }

        public int GroupCount => Columns.Count(x => x.GroupIndex >= 0);

        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();

        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        /// <summary>
        /// Always null in this stub, even while a cell is in edit mode, unlike DevExpress, where it
        /// gives the editor that is open in the focused cell.
        /// </summary>
        public RepositoryItem ActiveEditor => null;

        public bool IsEditing => GridControl?.InnerGrid.IsCurrentCellInEditMode ?? false;

        /// <summary>
        /// Only stored in this stub: the rows are filtered by the find text and CustomRowFilter
        /// alone, so a filter string set here hides no rows, unlike DevExpress, where it filters
        /// the view.
        /// </summary>
        public string ActiveFilterString { get; set; } = string.Empty;

        /// <summary>
        /// Never read in this stub, so turning it off changes nothing, unlike DevExpress, where it
        /// switches the active filter off and on.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;

        public string FindFilterText => _findFilterText;

        public int RowCount => _display.Count;

        public int DataRowCount => _rows.Count;

        public int SelectedRowsCount => GetSelectedRows().Length;

        public int FocusedRowHandle
        {
            get => _focusedRowHandle;
            set => SetFocusedRowHandle(IsValidRowHandle(value) ? value : GridControl.InvalidRowHandle, true);
        }

        public GridColumn FocusedColumn
        {
            get
            {
                var grid = GridControl?.InnerGrid;
                return grid?.CurrentCell == null ? null : grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            }
            set
            {
                var grid = GridControl?.InnerGrid;
                var gridRow = GridRowOf(_focusedRowHandle);
                if (grid == null || value == null || gridRow < 0)
                {
                    return;
                }
                var index = FindGridColumnIndex(value);
                if (index >= 0)
                {
                    _syncing = true;
                    try
                    {
                        grid.CurrentCell = grid.Rows[gridRow].Cells[index];
                    }
                    finally
                    {
                        _syncing = false;
                    }
                    FocusedColumnChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public object DataSource => _list;

        /// <summary>The images that HTML text of the cells names (a column's editor may have its own).</summary>
        public object HtmlImages { get; set; }

        public bool IsValidRowHandle(int rowHandle) => IsDataHandle(rowHandle) || IsGroupHandle(rowHandle);

        public bool IsDataRow(int rowHandle) => IsDataHandle(rowHandle);

        public bool IsGroupRow(int rowHandle) => IsGroupHandle(rowHandle);

        /// <summary>
        /// A handle of a shown data row whose source row is still in the list (a list that shrank leaves handles of rows
        /// that are gone until the rows are built again).
        /// </summary>
        protected bool IsDataHandle(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count && _list != null && _rows[rowHandle] < _list.Count;

        protected bool IsGroupHandle(int rowHandle) => rowHandle < 0 && _groupRows.ContainsKey(rowHandle);

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        public int GetDataSourceRowIndex(int rowHandle) => IsDataHandle(rowHandle) ? _rows[rowHandle] : -1;

        public int GetRowHandle(int dataSourceIndex)
        {
            var index = _rows.IndexOf(dataSourceIndex);
            return index < 0 ? GridControl.InvalidRowHandle : index;
        }

        public int GetVisibleRowHandle(int visibleIndex) => HandleAt(visibleIndex);

        public int GetVisibleIndex(int rowHandle) => GridRowOf(rowHandle);

        public int LocateByValue(string fieldName, object value)
        {
            for (var i = 0; i < _rows.Count; i++)
            {
                if (Equals(GetRowCellValue(i, fieldName), value))
                {
                    return i;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        public object GetRow(int rowHandle) => IsDataHandle(rowHandle) ? _list[_rows[rowHandle]] : null;

        public object GetFocusedRow() => GetRow(_focusedRowHandle);

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        public DataRow GetFocusedDataRow() => GetDataRow(_focusedRowHandle);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellValue(rowHandle, column) : GetFieldValue(GetRow(rowHandle), fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (IsGroupHandle(rowHandle))
            {
                var group = _groupRows[rowHandle];
                return ReferenceEquals(group.Column, column) ? group.Value : null;
            }
            if (!IsDataHandle(rowHandle) || column == null)
            {
                return null;
            }
            var row = _list[_rows[rowHandle]];
            if (column.IsUnbound)
            {
                var e = new CustomColumnDataEventArgs(column, _rows[rowHandle], row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value ?? GetFieldValue(row, column.FieldName);
            }
            return GetFieldValue(row, column.FieldName);
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(_focusedRowHandle, fieldName);

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(_focusedRowHandle, column);

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (!IsDataHandle(rowHandle) || column == null)
            {
                return string.Empty;
            }
            return GetDisplayText(column, _rows[rowHandle], GetRowCellValue(rowHandle, column));
        }

        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(_focusedRowHandle, column);

        public string GetFocusedDisplayText() => GetRowCellDisplayText(_focusedRowHandle, FocusedColumn);

        /// <summary>Writes a cell value into the row (or to the unbound column handler) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataHandle(rowHandle) || column == null)
            {
                return;
            }
            var row = _list[_rows[rowHandle]];
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, _rows[rowHandle], row, value, false));
            }
            else
            {
                var descriptor = GetDescriptor(row, column.FieldName);
                if (descriptor == null || descriptor.IsReadOnly)
                {
                    return;
                }
                descriptor.SetValue(row, ConvertValue(value, descriptor.PropertyType));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(_focusedRowHandle, column, value);

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(_focusedRowHandle, fieldName, value);

        public int[] GetSelectedRows()
        {
            var result = new List<int>();
            for (var i = 0; i < _rows.Count; i++)
            {
                if (IsDataHandle(i) && _selected.Contains(_list[_rows[i]]))
                {
                    result.Add(i);
                }
            }
            if (result.Count == 0 && !IsMultiSelect && IsDataHandle(_focusedRowHandle))
            {
                result.Add(_focusedRowHandle);
            }
            return result.ToArray();
        }

        public bool IsRowSelected(int rowHandle) => IsDataHandle(rowHandle) && (_selected.Contains(_list[_rows[rowHandle]]) || (!IsMultiSelect && rowHandle == _focusedRowHandle));

        public void SelectRow(int rowHandle)
        {
            if (!IsDataHandle(rowHandle) || IsRowSelected(rowHandle) && _selected.Contains(_list[_rows[rowHandle]]))
            {
                return;
            }
            if (!IsMultiSelect)
            {
                _selected.Clear();
            }
            _selected.Add(_list[_rows[rowHandle]]);
            ShowSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        public void UnselectRow(int rowHandle)
        {
            if (!IsDataHandle(rowHandle) || !_selected.Remove(_list[_rows[rowHandle]]))
            {
                return;
            }
            ShowSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle));
        }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            var from = Math.Max(0, Math.Min(startRowHandle, endRowHandle));
            var to = Math.Min(_rows.Count - 1, Math.Max(startRowHandle, endRowHandle));
            if (!IsMultiSelect)
            {
                _selected.Clear();
                from = to;
            }
            for (var i = from; i <= to; i++)
            {
                if (IsDataHandle(i) && !_selected.Contains(_list[_rows[i]]))
                {
                    _selected.Add(_list[_rows[i]]);
                }
            }
            ShowSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        public void SelectAll()
        {
            if (_rows.Count > 0)
            {
                SelectRange(0, _rows.Count - 1);
            }
        }

        public void ClearSelection()
        {
            if (_selected.Count == 0)
            {
                return;
            }
            _selected.Clear();
            ShowSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        public void MoveFirst() => FocusedRowHandle = HandleAt(0);

        public void MoveLast() => FocusedRowHandle = HandleAt(_display.Count - 1);

        public void MoveNext() => MoveBy(1);

        public void MovePrev() => MoveBy(-1);

        public void MoveBy(int delta) => FocusedRowHandle = HandleAt(Math.Max(0, Math.Min(_display.Count - 1, GridRowOf(_focusedRowHandle) + delta)));

        public void ClearSorting()
        {
            StartSorting?.Invoke(this, EventArgs.Empty);
            BeginUpdate();
            foreach (var column in Columns)
            {
                column.SortOrder = ColumnSortOrder.None;
            }
            EndUpdate();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        public void ClearGrouping()
        {
            StartGrouping?.Invoke(this, EventArgs.Empty);
            BeginUpdate();
            foreach (var column in Columns)
            {
                column.GroupIndex = -1;
            }
            EndUpdate();
            EndGrouping?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows only rows with a visible column whose text contains the given text.</summary>
        public void ApplyFindFilter(string text)
        {
            _findFilterText = text ?? string.Empty;
            RefreshData();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearColumnsFilter()
        {
            ActiveFilterString = string.Empty;
            ApplyFindFilter(string.Empty);
        }

        public void ShowEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            if (!e.Cancel)
            {
                GridControl?.InnerGrid.BeginEdit(true);
            }
        }

        public void HideEditor() => GridControl?.InnerGrid.CancelEdit();

        public void CloseEditor() => GridControl?.InnerGrid.EndEdit();

        public bool PostEditor() => GridControl?.InnerGrid.EndEdit() ?? true;

        public bool UpdateCurrentRow() => PostEditor();

        public void RefreshRow(int rowHandle)
        {
            var gridRow = GridRowOf(rowHandle);
            if (gridRow >= 0 && GridControl != null && gridRow < GridControl.InnerGrid.RowCount)
            {
                GridControl.InnerGrid.InvalidateRow(gridRow);
            }
        }

        public void InvalidateRow(int rowHandle) => RefreshRow(rowHandle);

        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);

        public void MakeRowVisible(int rowHandle) => MakeRowVisible(rowHandle, false);

        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            var grid = GridControl?.InnerGrid;
            var gridRow = GridRowOf(rowHandle);
            if (grid == null || gridRow < 0 || gridRow >= grid.Rows.Count)
            {
                return;
            }
            var first = grid.FirstDisplayedScrollingRowIndex;
            var count = Math.Max(1, grid.DisplayedRowCount(false));
            if (gridRow < first)
            {
                grid.FirstDisplayedScrollingRowIndex = gridRow;
            }
            else if (gridRow >= first + count)
            {
                grid.FirstDisplayedScrollingRowIndex = Math.Max(0, gridRow - count + 1);
            }
        }

        public int TopRowIndex
        {
            get => GridControl?.InnerGrid.FirstDisplayedScrollingRowIndex ?? 0;
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.InnerGrid.RowCount)
                {
                    GridControl.InnerGrid.FirstDisplayedScrollingRowIndex = value;
                }
            }
        }

        /// <summary>Reads the data source again, filters and sorts the rows, and keeps the focused and selected rows where they are still present.</summary>
        public override void RefreshData()
        {
            if (IsLoading || IsLockUpdate)
            {
                return;
            }
            var restore = GridControl?.AllowRestoreSelectionAndFocusedRow != DevExpress.Utils.DefaultBoolean.False;
            var focusedRow = restore ? GetFocusedRow() : null;
            var hadFocus = IsDataHandle(_focusedRowHandle);
            var oldHandle = _focusedRowHandle;
            BindList(GridControl?.GetDataList());
            BuildRows();
            BuildGroups();
            var selectedCount = _selected.Count;
            if (restore)
            {
                // a row the filter hides now is no longer selected
                var present = new HashSet<object>(_rows.Select(x => _list[x]));
                _selected.RemoveWhere(x => !present.Contains(x));
            }
            else
            {
                _selected.Clear();
            }
            ShowRows();
            var newHandle = GridControl.InvalidRowHandle;
            if (focusedRow != null)
            {
                newHandle = _rows.FindIndex(x => ReferenceEquals(_list[x], focusedRow) || Equals(_list[x], focusedRow));
            }
            if (newHandle < 0 && _rows.Count > 0)
            {
                newHandle = _topGroups.Count > 0 ? HandleAt(0) : hadFocus ? Math.Min(oldHandle, _rows.Count - 1) : 0;
            }
            if (newHandle < 0)
            {
                newHandle = GridControl.InvalidRowHandle;
            }
            SetFocusedRowHandle(newHandle, true);
            ShowSelection();
            if (_selected.Count != selectedCount && IsMultiSelect)
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
            RaiseLayout();
        }

        /// <summary>Whether a group row shows its rows (data rows count as expanded).</summary>
        public bool GetRowExpanded(int rowHandle) => !IsGroupHandle(rowHandle) || IsExpanded(_groupRows[rowHandle]);

        /// <summary>Expands or collapses a group row (and, if recursive, the groups inside it).</summary>
        public void SetGroupExpanded(int rowHandle, bool expanded, bool recursive)
        {
            if (!IsGroupHandle(rowHandle))
            {
                return;
            }
            SetExpanded(_groupRows[rowHandle], expanded, recursive);
            ShowGroupsChanged();
        }

        /// <summary>Expands or collapses every group row.</summary>
        public void SetAllGroupsExpanded(bool expanded)
        {
            foreach (var group in _topGroups)
            {
                SetExpanded(group, expanded, true);
            }
            ShowGroupsChanged();
        }

        /// <summary>The group row holding the row, or InvalidRowHandle for top-level rows.</summary>
        public int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupHandle(rowHandle))
            {
                return _groupRows[rowHandle].Parent?.Handle ?? GridControl.InvalidRowHandle;
            }
            var parent = FindGroupOf(rowHandle);
            return parent?.Handle ?? GridControl.InvalidRowHandle;
        }

        public int GetChildRowCount(int rowHandle)
        {
            if (!IsGroupHandle(rowHandle))
            {
                return 0;
            }
            var group = _groupRows[rowHandle];
            return group.Children.Count > 0 ? group.Children.Count : group.LastDataHandle - group.FirstDataHandle + 1;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            if (!IsGroupHandle(rowHandle) || childIndex < 0 || childIndex >= GetChildRowCount(rowHandle))
            {
                return GridControl.InvalidRowHandle;
            }
            var group = _groupRows[rowHandle];
            return group.Children.Count > 0 ? group.Children[childIndex].Handle : group.FirstDataHandle + childIndex;
        }

        /// <summary>The first data row of a group row; a data row handle is its own.</summary>
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle) => IsGroupHandle(groupRowHandle) ? _groupRows[groupRowHandle].FirstDataHandle : groupRowHandle;

        /// <summary>The value a group row groups by; for a data row, its value in the column.</summary>
        public object GetGroupRowValue(int rowHandle, GridColumn column)
        {
            if (IsGroupHandle(rowHandle))
            {
                var group = _groupRows[rowHandle];
                for (var g = group; g != null; g = g.Parent)
                {
                    if (column == null || ReferenceEquals(g.Column, column))
                    {
                        return g.Value;
                    }
                }
                return GetRowCellValue(group.FirstDataHandle, column);
            }
            return GetRowCellValue(rowHandle, column);
        }

        /// <summary>The column and value of a group row and its default caption ("Column: value").</summary>
        protected (GridColumn Column, object Value, string Text) GetGroupRowInfo(int rowHandle)
        {
            var group = _groupRows[rowHandle];
            var text = group.Column.Caption + ": " + GetDisplayText(group.Column, _rows[group.FirstDataHandle], group.Value);
            return (group.Column, group.Value, text);
        }

        /// <summary>Paints a group row; returns true when a handler painted it.</summary>
        protected virtual bool DrawGroupRow(GraphicsCache cache, Rectangle bounds, int rowHandle, ref string text) => false;

        protected int HandleAt(int gridRow) => gridRow >= 0 && gridRow < _display.Count ? _display[gridRow] : GridControl.InvalidRowHandle;

        protected int GridRowOf(int rowHandle) => _displayIndex.TryGetValue(rowHandle, out var index) ? index : -1;

        /// <summary>Whether groups start expanded.</summary>
        protected virtual bool AutoExpandGroups => false;

        /// <summary>Whether the column headers and the group rows draw their HTML text.</summary>
        protected virtual bool HtmlHeaders => false;

        protected virtual bool HtmlGroups => false;

        private string HeaderText(GridColumn column) => !column.OptionsColumn.ShowCaption ? string.Empty : HtmlHeaders ? HtmlCellText.Plain(column.Caption) : column.Caption;

        private void BuildGroups()
        {
            _groupRows.Clear();
            _topGroups.Clear();
            var groupColumns = Columns.Where(x => x.GroupIndex >= 0).OrderBy(x => x.GroupIndex).ToList();
            if (groupColumns.Count > 0 && _rows.Count > 0)
            {
                var next = -1;
                _topGroups.AddRange(BuildGroupLevel(groupColumns, 0, 0, _rows.Count - 1, null, string.Empty, ref next));
            }
            BuildDisplay();
        }

        private List<GroupRow> BuildGroupLevel(List<GridColumn> columns, int level, int first, int last, GroupRow parent, string parentKey, ref int nextHandle)
        {
            var result = new List<GroupRow>();
            var column = columns[level];
            var start = first;
            while (start <= last)
            {
                var value = GetRowCellValue(start, column);
                var end = start;
                while (end + 1 <= last && CompareValues(GetRowCellValue(end + 1, column), value) == 0)
                {
                    end++;
                }
                var group = new GroupRow
                {
                    Handle = nextHandle--,
                    Level = level,
                    Column = column,
                    Value = value,
                    Parent = parent,
                    FirstDataHandle = start,
                    LastDataHandle = end,
                    Key = parentKey + "\u0001" + column.FieldName + "=" + Convert.ToString(value)
                };
                _groupRows[group.Handle] = group;
                if (level + 1 < columns.Count)
                {
                    group.Children.AddRange(BuildGroupLevel(columns, level + 1, start, end, group, group.Key, ref nextHandle));
                }
                result.Add(group);
                start = end + 1;
            }
            return result;
        }

        private void BuildDisplay()
        {
            _display.Clear();
            _displayIndex.Clear();
            if (_topGroups.Count == 0)
            {
                for (var i = 0; i < _rows.Count; i++)
                {
                    _display.Add(i);
                }
            }
            else
            {
                AddToDisplay(_topGroups);
            }
            for (var i = 0; i < _display.Count; i++)
            {
                _displayIndex[_display[i]] = i;
            }
        }

        private void AddToDisplay(List<GroupRow> groups)
        {
            foreach (var group in groups)
            {
                _display.Add(group.Handle);
                if (!IsExpanded(group))
                {
                    continue;
                }
                if (group.Children.Count > 0)
                {
                    AddToDisplay(group.Children);
                }
                else
                {
                    for (var handle = group.FirstDataHandle; handle <= group.LastDataHandle; handle++)
                    {
                        _display.Add(handle);
                    }
                }
            }
        }

        private bool IsExpanded(GroupRow group) => _groupExpanded.TryGetValue(group.Key, out var expanded) ? expanded : AutoExpandGroups;

        private void SetExpanded(GroupRow group, bool expanded, bool recursive)
        {
            _groupExpanded[group.Key] = expanded;
            if (recursive)
            {
                foreach (var child in group.Children)
                {
                    SetExpanded(child, expanded, true);
                }
            }
        }

        private GroupRow FindGroupOf(int dataHandle)
        {
            GroupRow found = null;
            var groups = _topGroups;
            while (groups.Count > 0)
            {
                var group = groups.FirstOrDefault(x => dataHandle >= x.FirstDataHandle && dataHandle <= x.LastDataHandle);
                if (group == null)
                {
                    break;
                }
                found = group;
                groups = group.Children;
            }
            return found;
        }

        private void ExpandParentGroups(int dataHandle)
        {
            for (var group = FindGroupOf(dataHandle); group != null; group = group.Parent)
            {
                _groupExpanded[group.Key] = true;
            }
            BuildDisplay();
            ShowRows();
        }

        private void ShowGroupsChanged()
        {
            var focused = _focusedRowHandle;
            BuildDisplay();
            ShowRows();
            if (GridRowOf(focused) < 0)
            {
                for (var group = IsGroupHandle(focused) ? _groupRows[focused] : FindGroupOf(focused); group != null; group = group.Parent)
                {
                    if (GridRowOf(group.Handle) >= 0)
                    {
                        focused = group.Handle;
                        break;
                    }
                }
            }
            SetFocusedRowHandle(GridRowOf(focused) >= 0 ? focused : HandleAt(0), true);
            ShowSelection();
        }

        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            if (!IsGroupHandle(handle))
            {
                return;
            }
            var grid = (DataGridView)sender;
            var bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Y, Math.Max(grid.DisplayRectangle.Width, e.RowBounds.Width), e.RowBounds.Height);
            var info = GetGroupRowInfo(handle);
            var text = info.Text;
            var cache = new GraphicsCache(e.Graphics);
            if (!DrawGroupRow(cache, bounds, handle, ref text))
            {
                var selected = (e.State & DataGridViewElementStates.Selected) != 0 || handle == _focusedRowHandle;
                using (var brush = new SolidBrush(selected ? SystemColors.Highlight : SystemColors.ControlLight))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
                var group = _groupRows[handle];
                var indent = group.Level * 16 + 4;
                var glyph = new Rectangle(bounds.X + indent, bounds.Y + (bounds.Height - 9) / 2, 9, 9);
                e.Graphics.FillRectangle(SystemBrushes.Window, glyph);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, glyph);
                var middle = glyph.Y + 4;
                e.Graphics.DrawLine(SystemPens.ControlText, glyph.X + 2, middle, glyph.Right - 2, middle);
                if (!IsExpanded(group))
                {
                    e.Graphics.DrawLine(SystemPens.ControlText, glyph.X + 4, glyph.Y + 2, glyph.X + 4, glyph.Bottom - 2);
                }
                var textBounds = new Rectangle(glyph.Right + 6, bounds.Y, Math.Max(0, bounds.Width - glyph.Right - 6), bounds.Height);
                if (HtmlGroups)
                {
                    HtmlCellText.Draw(e.Graphics, text, textBounds, grid.Font, selected ? SystemColors.HighlightText : SystemColors.ControlText, HtmlImages as ImageCollection);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, text, grid.Font, textBounds, selected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            e.Handled = true;
        }

        /// <summary>A group row: the rows (by handle range) that share a value of a group column.</summary>
        protected class GroupRow
        {
            public int Handle { get; set; }

            public int Level { get; set; }

            public GridColumn Column { get; set; }

            public object Value { get; set; }

            public GroupRow Parent { get; set; }

            public int FirstDataHandle { get; set; }

            public int LastDataHandle { get; set; }

            public string Key { get; set; }

            public List<GroupRow> Children { get; } = new List<GroupRow>();
        }

        internal Type GetColumnType(GridColumn column)
        {
            if (_list == null || _list.Count == 0)
            {
                return typeof(object);
            }
            return GetDescriptor(_list[0], column.FieldName)?.PropertyType ?? typeof(object);
        }

        internal void BestFitColumn(GridColumn column)
        {
            var grid = GridControl?.InnerGrid;
            var index = FindGridColumnIndex(column);
            if (grid == null || index < 0)
            {
                return;
            }
            grid.AutoResizeColumn(index, DataGridViewAutoSizeColumnMode.AllCells);
            column.Width = grid.Columns[index].Width;
        }

        internal void OnColumnsChanged()
        {
            _columnsDirty = true;
            if (!IsLoading && !IsLockUpdate)
            {
                ShowRows();
            }
        }

        internal void OnColumnLayoutChanged(GridColumn column)
        {
            OnColumnsChanged();
            RaiseLayout();
        }

        internal void OnColumnChanged(GridColumn column)
        {
            var index = FindGridColumnIndex(column);
            var grid = GridControl?.InnerGrid;
            if (grid != null && index >= 0)
            {
                grid.Columns[index].HeaderText = HeaderText(column);
                grid.InvalidateColumn(index);
            }
        }

        internal void OnSortingChanged()
        {
            if (!IsLoading && !IsLockUpdate)
            {
                RefreshData();
            }
        }

        internal override void Attach(GridControl gridControl)
        {
            base.Attach(gridControl);
            var grid = gridControl.InnerGrid;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.SelectionChanged += OnGridSelectionChanged;
            grid.CurrentCellChanged += OnGridCurrentCellChanged;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.ColumnWidthChanged += OnColumnWidthChanged;
            grid.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            grid.CellMouseClick += OnCellMouseClick;
            grid.CellMouseDoubleClick += OnCellMouseDoubleClick;
            grid.KeyDown += OnGridKeyDown;
            grid.KeyUp += OnGridKeyUp;
            grid.KeyPress += OnGridKeyPress;
            grid.MouseDown += OnGridMouseDown;
            grid.MouseUp += OnGridMouseUp;
            grid.MouseMove += OnGridMouseMove;
            grid.GotFocus += OnGridGotFocus;
            grid.LostFocus += OnGridLostFocus;
            grid.CellBeginEdit += OnCellBeginEdit;
            grid.DataError += OnGridDataError;
            grid.RowPrePaint += OnRowPrePaint;
            _columnsDirty = true;
            ApplyOptions();
            RefreshData();
        }

        internal override void Detach()
        {
            var grid = GridControl?.InnerGrid;
            if (grid != null)
            {
                grid.CellValueNeeded -= OnCellValueNeeded;
                grid.CellValuePushed -= OnCellValuePushed;
                grid.CellFormatting -= OnCellFormatting;
                grid.CellPainting -= OnCellPainting;
                grid.SelectionChanged -= OnGridSelectionChanged;
                grid.CurrentCellChanged -= OnGridCurrentCellChanged;
                grid.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
                grid.ColumnWidthChanged -= OnColumnWidthChanged;
                grid.ColumnDisplayIndexChanged -= OnColumnDisplayIndexChanged;
                grid.CellMouseClick -= OnCellMouseClick;
                grid.CellMouseDoubleClick -= OnCellMouseDoubleClick;
                grid.KeyDown -= OnGridKeyDown;
                grid.KeyUp -= OnGridKeyUp;
                grid.KeyPress -= OnGridKeyPress;
                grid.MouseDown -= OnGridMouseDown;
                grid.MouseUp -= OnGridMouseUp;
                grid.MouseMove -= OnGridMouseMove;
                grid.GotFocus -= OnGridGotFocus;
                grid.LostFocus -= OnGridLostFocus;
                grid.CellBeginEdit -= OnCellBeginEdit;
                grid.DataError -= OnGridDataError;
                grid.RowPrePaint -= OnRowPrePaint;
            }
            BindList(null);
            base.Detach();
        }

        protected abstract bool IsMultiSelect { get; }

        protected abstract bool IsEditable { get; }

        protected abstract bool AllowUserSort { get; }

        /// <summary>Applies the view's options to the DataGridView.</summary>
        protected virtual void ApplyOptions()
        {
            var grid = GridControl?.InnerGrid;
            if (grid == null)
            {
                return;
            }
            grid.MultiSelect = IsMultiSelect;
            grid.ReadOnly = !IsEditable;
        }

        /// <summary>Sets the cell style from the view's and column's appearances and the style events.</summary>
        protected virtual void FormatCell(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            ApplyAppearance(column.AppearanceCell, style);
        }

        protected static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance == null)
            {
                return;
            }
            if (appearance.Options.UseBackColor)
            {
                style.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                style.ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseFont)
            {
                style.Font = appearance.GetFont();
            }
            if (appearance.Options.UseTextOptions)
            {
                style.Alignment = ToAlignment(appearance.TextOptions);
                style.WrapMode = appearance.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
        }

        protected override IList<string> GetExportHeaders() => VisibleColumns.Where(x => x.OptionsColumn.Printable != DefaultBoolean.False).Select(x => x.Caption).ToList();

        protected override IEnumerable<IList<string>> GetExportRows()
        {
            var columns = VisibleColumns.Where(x => x.OptionsColumn.Printable != DefaultBoolean.False).ToList();
            for (var i = 0; i < _rows.Count; i++)
            {
                yield return columns.Select(x => GetRowCellDisplayText(i, x)).ToList();
            }
        }

        protected int FindGridColumnIndex(GridColumn column)
        {
            var grid = GridControl?.InnerGrid;
            if (grid == null)
            {
                return -1;
            }
            for (var i = 0; i < grid.Columns.Count; i++)
            {
                if (ReferenceEquals(grid.Columns[i].Tag, column))
                {
                    return i;
                }
            }
            return -1;
        }

        private static DataGridViewContentAlignment ToAlignment(TextOptions options)
        {
            var v = options.VAlignment == VertAlignment.Top ? 0 : options.VAlignment == VertAlignment.Bottom ? 2 : 1;
            var h = options.HAlignment == HorzAlignment.Center ? 1 : options.HAlignment == HorzAlignment.Far ? 2 : 0;
            var table = new[,]
            {
                { DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight },
                { DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight },
                { DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight }
            };
            return table[v, h];
        }

        private string GetDisplayText(GridColumn column, int listSourceRow, object value)
        {
            string text;
            if (column.ColumnEdit != null)
            {
                text = column.ColumnEdit.GetDisplayText(column.DisplayFormat.IsEmpty ? column.ColumnEdit.DisplayFormat : column.DisplayFormat, value);
            }
            else
            {
                text = column.DisplayFormat.GetDisplayText(value);
            }
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, listSourceRow, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        private void BindList(IList list)
        {
            if (_bindingList != null)
            {
                _bindingList.ListChanged -= OnListChanged;
            }
            _list = list;
            _bindingList = list as IBindingList;
            if (_bindingList != null)
            {
                _bindingList.ListChanged += OnListChanged;
            }
            _descriptors.Clear();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // a changed row is filtered again: it is only redrawn while it stays shown or hidden as it was
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < (_list?.Count ?? 0)
                && IsShown(e.NewIndex, string.IsNullOrEmpty(_findFilterText) ? null : Columns.Where(x => x.Visible).ToList()) == GetRowHandle(e.NewIndex) >= 0)
            {
                var handle = GetRowHandle(e.NewIndex);
                if (handle >= 0)
                {
                    RefreshRow(handle);
                }
                return;
            }
            if (GridControl != null && GridControl.InvokeRequired)
            {
                GridControl.BeginInvoke(new Action(RefreshData));
                return;
            }
            RefreshData();
        }

        /// <summary>Whether the list's row passes the find filter and CustomRowFilter.</summary>
        private bool IsShown(int index, List<GridColumn> findColumns)
        {
            var visible = true;
            if (findColumns != null)
            {
                _rows.Add(index);
                var handle = _rows.Count - 1;
                visible = findColumns.Any(c => GetRowCellDisplayText(handle, c).IndexOf(_findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
                _rows.RemoveAt(handle);
            }
            if (CustomRowFilter != null)
            {
                var e = new RowFilterEventArgs(index, visible);
                CustomRowFilter(this, e);
                if (e.Handled)
                {
                    visible = e.Visible;
                }
            }
            return visible;
        }

        private void BuildRows()
        {
            _rows.Clear();
            if (_list == null)
            {
                return;
            }
            var findColumns = string.IsNullOrEmpty(_findFilterText) ? null : Columns.Where(x => x.Visible).ToList();
            for (var i = 0; i < _list.Count; i++)
            {
                if (IsShown(i, findColumns))
                {
                    _rows.Add(i);
                }
            }
            var sortColumns = GetSortColumns();
            if (sortColumns.Count == 0)
            {
                return;
            }
            var keys = new Dictionary<int, int>();
            for (var i = 0; i < _rows.Count; i++)
            {
                keys[_rows[i]] = i;
            }
            var valueCache = new Dictionary<(int, GridColumn), object>();
            object ValueOf(int row, GridColumn column)
            {
                if (!valueCache.TryGetValue((row, column), out var value))
                {
                    value = GetRowCellValue(keys[row], column);
                    if (column.SortMode == ColumnSortMode.DisplayText)
                    {
                        value = GetDisplayText(column, row, value);
                    }
                    valueCache[(row, column)] = value;
                }
                return value;
            }
            var grouping = sortColumns.Any(x => x.GroupIndex >= 0);
            StartSorting?.Invoke(this, EventArgs.Empty);
            if (grouping)
            {
                StartGrouping?.Invoke(this, EventArgs.Empty);
            }
            var ordered = _rows.ToList();
            ordered.Sort((a, b) =>
            {
                foreach (var column in sortColumns)
                {
                    var order = column.SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : column.SortOrder;
                    var v1 = ValueOf(a, column);
                    var v2 = ValueOf(b, column);
                    var result = 0;
                    var handled = false;
                    if (column.SortMode == ColumnSortMode.Custom)
                    {
                        var e = new CustomColumnSortEventArgs(column, v1, v2, a, b, order, _list[a], _list[b]);
                        if (column.GroupIndex >= 0 && CustomColumnGroup != null)
                        {
                            CustomColumnGroup(this, e);
                        }
                        else
                        {
                            CustomColumnSort?.Invoke(this, e);
                        }
                        handled = e.Handled;
                        result = e.Result;
                    }
                    if (!handled)
                    {
                        result = CompareValues(v1, v2);
                    }
                    if (order == ColumnSortOrder.Descending)
                    {
                        result = -result;
                    }
                    if (result != 0)
                    {
                        return result;
                    }
                }
                return a.CompareTo(b);
            });
            if (grouping)
            {
                EndGrouping?.Invoke(this, EventArgs.Empty);
            }
            EndSorting?.Invoke(this, EventArgs.Empty);
            _rows.Clear();
            _rows.AddRange(ordered);
        }

        private List<GridColumn> GetSortColumns()
        {
            var grouped = Columns.Where(x => x.GroupIndex >= 0).OrderBy(x => x.GroupIndex);
            var sorted = Columns.Where(x => x.GroupIndex < 0 && x.SortOrder != ColumnSortOrder.None).OrderBy(x => x.SortIndex < 0 ? int.MaxValue : x.SortIndex);
            return grouped.Concat(sorted).ToList();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull)
            {
                return b == null || b is DBNull ? 0 : -1;
            }
            if (b == null || b is DBNull)
            {
                return 1;
            }
            if (a is string s1 && b is string s2)
            {
                return string.Compare(s1, s2, StringComparison.CurrentCultureIgnoreCase);
            }
            if (a is IComparable comparable && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            try
            {
                return Comparer.Default.Compare(a, b);
            }
            catch (ArgumentException)
            {
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        private PropertyDescriptor GetDescriptor(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            var key = row.GetType().FullName + "|" + fieldName;
            if (!(row is ICustomTypeDescriptor) && _descriptors.TryGetValue(key, out var cached))
            {
                return cached;
            }
            PropertyDescriptor descriptor = null;
            if (_list is ITypedList typed)
            {
                descriptor = typed.GetItemProperties(null).Find(fieldName, true);
            }
            descriptor = descriptor ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
            _descriptors[key] = descriptor;
            return descriptor;
        }

        private object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            var descriptor = GetDescriptor(row, fieldName);
            if (descriptor != null)
            {
                return descriptor.GetValue(row);
            }
            if (fieldName.Contains("."))
            {
                object value = row;
                foreach (var part in fieldName.Split('.'))
                {
                    if (value == null)
                    {
                        return null;
                    }
                    value = TypeDescriptor.GetProperties(value).Find(part, true)?.GetValue(value);
                }
                return value;
            }
            return null;
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string text)
            {
                if (text.Length == 0 && (Nullable.GetUnderlyingType(type) != null || !type.IsValueType))
                {
                    return null;
                }
                var converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(typeof(string)))
                {
                    return converter.ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, text);
                }
            }
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }

        private void ShowRows()
        {
            var grid = GridControl?.InnerGrid;
            if (grid == null)
            {
                return;
            }
            _syncing = true;
            try
            {
                if (_columnsDirty)
                {
                    RebuildGridColumns(grid);
                }
                var count = grid.Columns.Count == 0 ? 0 : _display.Count;
                if (grid.RowCount != count)
                {
                    grid.RowCount = count;
                }
                grid.Invalidate();
            }
            finally
            {
                _syncing = false;
            }
        }

        private void RebuildGridColumns(DataGridView grid)
        {
            _columnsDirty = false;
            grid.Columns.Clear();
            // a grouped column shows in its group rows, not among the columns
            foreach (var column in Columns.Where(x => x.Visible && x.GroupIndex < 0).OrderBy(x => x.VisibleIndex))
            {
                DataGridViewColumn gridColumn;
                var isCheck = column.ColumnEdit is RepositoryItemCheckEdit || (column.ColumnEdit == null && (GetColumnType(column) == typeof(bool) || GetColumnType(column) == typeof(bool?)));
                if (isCheck)
                {
                    gridColumn = new DataGridViewCheckBoxColumn { ThreeState = (column.ColumnEdit as RepositoryItemCheckEdit)?.AllowGrayed ?? false };
                }
                else
                {
                    gridColumn = new DataGridViewTextBoxColumn();
                }
                gridColumn.Tag = column;
                gridColumn.Name = column.Name ?? column.FieldName;
                gridColumn.HeaderText = HeaderText(column);
                gridColumn.Width = Math.Max(column.MinWidth, column.Width);
                // the columns fill the grid's width in proportion to their widths
                gridColumn.FillWeight = gridColumn.Width;
                gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                gridColumn.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                gridColumn.AutoSizeMode = column.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || column.ColumnEdit?.ReadOnly == true || column.IsUnbound && CustomUnboundColumnData == null;
                gridColumn.Frozen = column.Fixed == FixedStyle.Left;
                gridColumn.ToolTipText = column.ToolTip;
                gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                ApplyAppearance(column.AppearanceHeader, gridColumn.HeaderCell.Style);
                grid.Columns.Add(gridColumn);
            }
            ApplyOptions();
        }

        private void SetFocusedRowHandle(int rowHandle, bool moveGrid)
        {
            var grid = GridControl?.InnerGrid;
            if (moveGrid && IsDataHandle(rowHandle) && GridRowOf(rowHandle) < 0)
            {
                ExpandParentGroups(rowHandle);
            }
            var targetRow = GridRowOf(rowHandle);
            if (moveGrid && grid != null && targetRow >= 0 && grid.Columns.Count > 0 && targetRow < grid.RowCount)
            {
                _syncing = true;
                try
                {
                    var columnIndex = grid.CurrentCell?.ColumnIndex ?? 0;
                    if (columnIndex < 0 || columnIndex >= grid.Columns.Count || !grid.Columns[columnIndex].Visible)
                    {
                        columnIndex = 0;
                    }
                    grid.CurrentCell = grid.Rows[targetRow].Cells[columnIndex];
                }
                catch (InvalidOperationException)
                {
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Mono's grid reads the old current row, gone once the rows were rebuilt
                }
                finally
                {
                    _syncing = false;
                }
            }
            else if (moveGrid && grid != null && targetRow < 0 && grid.CurrentCell != null)
            {
                _syncing = true;
                try
                {
                    grid.CurrentCell = null;
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    _syncing = false;
                }
            }
            // the same handle on another object (the list was reset) is a focus change too
            if (_focusedRowHandle == rowHandle && ReferenceEquals(_focusedRow, GetRow(rowHandle)))
            {
                return;
            }
            var previous = _focusedRowHandle;
            _focusedRowHandle = rowHandle;
            _focusedRow = GetRow(rowHandle);
            if (!IsMultiSelect)
            {
                _selected.Clear();
                if (IsDataHandle(rowHandle))
                {
                    _selected.Add(_list[_rows[rowHandle]]);
                }
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
            if (!IsMultiSelect)
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        private void ShowSelection()
        {
            var grid = GridControl?.InnerGrid;
            if (grid == null || grid.RowCount != _display.Count)
            {
                return;
            }
            _syncing = true;
            try
            {
                for (var i = 0; i < _display.Count; i++)
                {
                    var handle = _display[i];
                    var selected = IsDataHandle(handle) && _selected.Contains(_list[_rows[handle]]);
                    var shown = (grid.Rows.GetRowState(i) & DataGridViewElementStates.Selected) != 0;
                    if (shown != selected)
                    {
                        grid.Rows[i].Selected = selected;
                    }
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var grid = (DataGridView)sender;
            var handle = HandleAt(e.RowIndex);
            if (IsGroupHandle(handle))
            {
                e.Value = grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)false : string.Empty;
                return;
            }
            if (!IsDataHandle(handle) || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column))
            {
                return;
            }
            var value = GetRowCellValue(handle, column);
            if (grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var check = column.ColumnEdit as RepositoryItemCheckEdit;
                var state = check?.CheckStateFromValue(value) ?? (value is bool b && b ? CheckState.Checked : CheckState.Unchecked);
                e.Value = grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn checkColumn && checkColumn.ThreeState ? (object)state : state == CheckState.Checked;
            }
            else
            {
                var text = GetDisplayText(column, _rows[handle], value);
                e.Value = IsHtml(column) ? HtmlCellText.Plain(text) : text;
            }
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var grid = (DataGridView)sender;
            var handle = HandleAt(e.RowIndex);
            if (!IsDataHandle(handle) || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column))
            {
                return;
            }
            var value = e.Value;
            if (column.ColumnEdit is RepositoryItemCheckEdit check)
            {
                var state = value is CheckState s ? s : value is bool b && b ? CheckState.Checked : CheckState.Unchecked;
                value = check.ValueFromCheckState(state);
            }
            else if (column.ColumnEdit is RepositoryItemLookUpEditBase lookUp)
            {
                value = lookUp.GetKeyValueByDisplayText(Convert.ToString(value));
            }
            try
            {
                SetRowCellValue(handle, column, value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is NotSupportedException || ex is ArgumentException)
            {
                // A typed value that does not convert to the field's type is dropped; the cell shows the old value again.
                RefreshRow(handle);
            }
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var grid = (DataGridView)sender;
            var handle = HandleAt(e.RowIndex);
            if (!IsDataHandle(handle) || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column))
            {
                return;
            }
            FormatCell(handle, column, e.CellStyle);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var grid = (DataGridView)sender;
            var handle = HandleAt(e.RowIndex);
            if (!IsDataHandle(handle) || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column) || CustomDrawCell == null && !IsHtml(column))
            {
                return;
            }
            var html = IsHtml(column) ? GetRowCellDisplayText(handle, column) : null;
            Action paint = () => PaintCell(e, html, (column.ColumnEdit?.HtmlImages ?? HtmlImages) as ImageCollection);
            var appearance = new AppearanceObject();
            appearance.BackColor = e.CellStyle.BackColor;
            appearance.ForeColor = e.CellStyle.ForeColor;
            appearance.Font = e.CellStyle.Font;
            var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, appearance, handle, column, GetRowCellValue(handle, column), html ?? Convert.ToString(e.FormattedValue), paint);
            CustomDrawCell?.Invoke(this, args);
            if (!args.Handled && html != null)
            {
                paint();
            }
            e.Handled = args.Handled || html != null;
        }

        /// <summary>Paints a cell as the grid does, or, for HTML text, its background and then the images and texts of the markup.</summary>
        private static void PaintCell(DataGridViewCellPaintingEventArgs e, string html, ImageCollection images)
        {
            if (html == null)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                return;
            }
            HtmlCellText.Paint(e, html, images);
        }

        private static bool IsHtml(GridColumn column) => column.ColumnEdit?.AllowHtmlDraw == DefaultBoolean.True;

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (_syncing || _list == null)
            {
                return;
            }
            var grid = (DataGridView)sender;
            _selected.Clear();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var handle = HandleAt(row.Index);
                if (IsDataHandle(handle))
                {
                    _selected.Add(_list[_rows[handle]]);
                }
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        private void OnGridCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing)
            {
                return;
            }
            var grid = (DataGridView)sender;
            var handle = grid.CurrentCell == null ? GridControl.InvalidRowHandle : HandleAt(grid.CurrentCell.RowIndex);
            SetFocusedRowHandle(IsValidRowHandle(handle) ? handle : GridControl.InvalidRowHandle, false);
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (e.Button != MouseButtons.Left || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column) || !AllowUserSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            StartSorting?.Invoke(this, EventArgs.Empty);
            BeginUpdate();
            // A Ctrl-click sorts here like a plain click, unlike DevExpress, where a Ctrl-click on
            // a column header clears that column's sorting.
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            if ((Control.ModifierKeys & Keys.Shift) == 0)
            {
                foreach (var other in Columns.Where(x => x != column && x.GroupIndex < 0))
                {
                    other.SortOrder = ColumnSortOrder.None;
                }
            }
            column.SortOrder = order;
            _columnsDirty = true;
            EndUpdate();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_syncing || !(e.Column.Tag is GridColumn column))
            {
                return;
            }
            _syncing = true;
            try
            {
                column.Width = e.Column.Width;
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_syncing || !(e.Column.Tag is GridColumn column))
            {
                return;
            }
            _syncing = true;
            try
            {
                column.VisibleIndex = e.Column.DisplayIndex;
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            if (IsGroupHandle(handle) && e.Button == MouseButtons.Left && e.ColumnIndex == 0 && e.X < 20)
            {
                SetGroupExpanded(handle, !GetRowExpanded(handle), false);
            }
            if (IsValidRowHandle(handle))
            {
                OnRowClick(handle, e);
            }
        }

        private void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            if (IsGroupHandle(handle) && e.Button == MouseButtons.Left)
            {
                SetGroupExpanded(handle, !GetRowExpanded(handle), false);
            }
            if (e.RowIndex >= 0)
            {
                RaiseDoubleClick(e);
            }
        }

        /// <summary>A data row was clicked.</summary>
        protected virtual void OnRowClick(int rowHandle, MouseEventArgs e)
        {
            RaiseClick(e);
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (!e.Handled && IsGroupHandle(_focusedRowHandle) && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter))
            {
                SetGroupExpanded(_focusedRowHandle, e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter && !GetRowExpanded(_focusedRowHandle), false);
                e.Handled = true;
            }
        }

        private void OnGridKeyUp(object sender, KeyEventArgs e) => RaiseKeyUp(e);

        private void OnGridKeyPress(object sender, KeyPressEventArgs e) => RaiseKeyPress(e);

        private void OnGridMouseDown(object sender, MouseEventArgs e) => RaiseMouseDown(e);

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            RaiseMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                OnRightClick(e.Location);
            }
        }

        /// <summary>The user right-clicked in the view (menus open here).</summary>
        protected virtual void OnRightClick(Point location)
        {
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e) => RaiseMouseMove(e);

        private void OnGridGotFocus(object sender, EventArgs e) => RaiseGotFocus();

        private void OnGridLostFocus(object sender, EventArgs e) => RaiseLostFocus();
    }

    /// <summary>DevExpress's HTML text drawing in grid and tree list cells, group rows and headers (an editor or view that allows HTML): the images its &lt;image=Name;size=W,H&gt; tags name, from the given image collection, its texts and its line breaks (&lt;br&gt; or new lines); other tags are left out.</summary>
    internal static class HtmlCellText
    {
        private const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;

        private static readonly Regex Tag = new Regex("<([^<>]*)>");

        private static readonly Regex Break = new Regex("<br */?>|\r?\n", RegexOptions.IgnoreCase);

        /// <summary>The text the markup shows, without its tags (a line break as a new line).</summary>
        public static string Plain(string html) => WebUtility.HtmlDecode(Tag.Replace(Break.Replace(html ?? string.Empty, "\n"), string.Empty));

        /// <summary>Paints a cell's background, then the markup's images and texts in its bounds from <paramref name="left"/> on.</summary>
        public static void Paint(DataGridViewCellPaintingEventArgs e, string html, ImageCollection images, int left = 0)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var bounds = Rectangle.FromLTRB(e.CellBounds.Left + Math.Max(2, left), e.CellBounds.Top, e.CellBounds.Right - 2, e.CellBounds.Bottom - 1);
            Draw(e.Graphics, html, bounds, e.CellStyle.Font, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, images);
        }

        /// <summary>Draws the markup's lines, each its images and texts from left to right, centred in the bounds.</summary>
        public static void Draw(Graphics graphics, string html, Rectangle bounds, Font font, Color color, ImageCollection images)
        {
            var state = graphics.Save();
            graphics.IntersectClip(bounds);
            var lines = Break.Split(html ?? string.Empty);
            var height = Math.Max(font.Height, lines.Length == 1 ? bounds.Height : 0);
            var y = bounds.Y + (bounds.Height - height * lines.Length) / 2;
            foreach (var line in lines)
            {
                DrawLine(graphics, line, new Rectangle(bounds.X, y, bounds.Width, height), font, color, images);
                y += height;
            }
            graphics.Restore(state);
        }

        private static void DrawLine(Graphics graphics, string html, Rectangle bounds, Font font, Color color, ImageCollection images)
        {
            var x = bounds.X;
            var at = 0;
            foreach (Match tag in Tag.Matches(html))
            {
                x = DrawText(graphics, html.Substring(at, tag.Index - at), x, bounds, font, color);
                at = tag.Index + tag.Length;
                var parts = tag.Groups[1].Value.Split(';');
                var image = parts[0].StartsWith("image=", StringComparison.OrdinalIgnoreCase) ? images?.Images[parts[0].Substring(6)] : null;
                if (image == null)
                {
                    continue;
                }
                var size = image.Size;
                foreach (var wh in parts.Where(p => p.StartsWith("size=", StringComparison.OrdinalIgnoreCase)).Select(p => p.Substring(5).Split(',')))
                {
                    if (wh.Length == 2 && int.TryParse(wh[0], out var w) && int.TryParse(wh[1], out var h))
                    {
                        size = new Size(w, h);
                    }
                }
                graphics.DrawImage(image, new Rectangle(x, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
                x += size.Width;
            }
            DrawText(graphics, html.Substring(at), x, bounds, font, color);
        }

        private static int DrawText(Graphics graphics, string text, int x, Rectangle bounds, Font font, Color color)
        {
            text = WebUtility.HtmlDecode(text);
            if (text.Length == 0 || x >= bounds.Right)
            {
                return x;
            }
            TextRenderer.DrawText(graphics, text, font, new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height), color, Flags);
            // measured with a mark after it, so that its trailing spaces count
            return x + TextRenderer.MeasureText(graphics, text + "|", font, new Size(int.MaxValue, bounds.Height), Flags).Width - TextRenderer.MeasureText(graphics, "|", font, new Size(int.MaxValue, bounds.Height), Flags).Width;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Builds the columns of a grid view from expressions over the row items and keeps them
    /// filled: a column reads its value from each item (bound by property name where the
    /// expression is a property path, otherwise computed), shows it through its formatter, sorts
    /// by its comparer, and the rows are filtered by the search string and the visibility rule.
    /// </summary>
    public class GridViewBinder
    {
        private readonly List<GridColumnBinder> _columns = new List<GridColumnBinder>();
        private Func<object, bool> _rowVisibility;
        private Func<int, bool> _rowVisibilityByIndex;
        private string _searchString = string.Empty;
        private int _unboundCount;
        private readonly Dictionary<GridColumn, string> _getterPaths = new Dictionary<GridColumn, string>();
        private GridColumn _filler;

        public GridViewBinder(GridView gridView)
        {
            GridView = gridView ?? throw new ArgumentNullException(nameof(gridView));
            GridView.CustomUnboundColumnData += GridView_CustomUnboundColumnData;
            GridView.CustomColumnDisplayText += GridView_CustomColumnDisplayText;
            GridView.CustomColumnSort += GridView_CustomColumnSort;
            GridView.CustomRowFilter += GridView_CustomRowFilter;
        }

        public GridView GridView { get; }

        public IReadOnlyList<GridColumnBinder> Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// The search string the rows are filtered by (empty: no filter).
        /// </summary>
        public string SearchString
        {
            get { return _searchString; }
        }

        /// <summary>
        /// Adds the column that <paramref name="create"/> builds (by one of the New... methods).
        /// </summary>
        public GridViewBinder AddColumn(Func<GridViewBinder, GridColumnBinder> create)
        {
            create(this);
            return this;
        }

        /// <summary>
        /// Places a column made before (by one of the New... methods) after the columns added so
        /// far.
        /// </summary>
        public GridViewBinder AddColumn(GridColumnBinder columnBinder)
        {
            if (columnBinder == null)
                throw new ArgumentNullException(nameof(columnBinder));
            if (!_columns.Contains(columnBinder))
                _columns.Add(columnBinder);
            var column = columnBinder.GridColumn;
            if (!GridView.Columns.Contains(column))
                GridView.Columns.Add(column);
            if (column.Visible)
                Place(column);
            return this;
        }

        /// <summary>
        /// Shows <paramref name="column"/> after the columns shown so far, the filler column after it.
        /// </summary>
        private void Place(GridColumn column)
        {
            column.VisibleIndex = GridView.Columns.Where(x => x != column && x != _filler && x.Visible).Select(x => x.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;
            if (_filler != null)
                _filler.VisibleIndex = column.VisibleIndex + 1;
        }

        /// <summary>
        /// An unbound column whose values the view itself gives (in CustomUnboundColumnData).
        /// </summary>
        public GridColumnBinder NewColumn(GridColumnType columnType, string caption, int width, UnboundColumnType unboundType)
        {
            return NewColumn(columnType, caption, width, unboundType, (RepositoryItem)null);
        }

        /// <summary>
        /// The same with the editor the cells use (null: one made for the column type).
        /// </summary>
        public GridColumnBinder NewColumn(GridColumnType columnType, string caption, int width, UnboundColumnType unboundType, RepositoryItem columnEdit)
        {
            var binder = Add(columnType, caption, width, null, null, typeof(object), columnEdit);
            binder.GridColumn.UnboundType = unboundType;
            return binder;
        }

        /// <summary>
        /// A computed column of the type: <paramref name="getter"/> gives the value. Where the getter
        /// is a property path, <see cref="GetColumn{T,TCol}"/> finds the column by it.
        /// </summary>
        public GridColumnBinder NewColumn<T, TCol>(GridColumnType columnType, string caption, int width,
            UnboundColumnType unboundType = UnboundColumnType.Object, Expression<Func<T, TCol>> getter = null)
        {
            var compiled = getter?.Compile();
            var binder = Add(columnType, caption, width, null, x => x is T item && compiled != null ? (object)compiled(item) : null, typeof(TCol), null);
            binder.GridColumn.UnboundType = unboundType;
            var path = getter == null ? null : GetPropertyPath(getter.Body);
            if (path != null)
                _getterPaths[binder.GridColumn] = path;
            return binder;
        }

        /// <summary>
        /// A computed text column: <paramref name="getter"/> (named by the callers) gives the value.
        /// </summary>
        public GridColumnBinder NewColumn<T, TCol>(string caption, int width, UnboundColumnType unboundType = UnboundColumnType.Object,
            Expression<Func<T, TCol>> getter = null)
        {
            return NewColumn(GridColumnType.Text, caption, width, unboundType, getter);
        }

        public GridColumnBinder NewColumn<T, TCol>(string caption, int width, Expression<Func<T, TCol>> bindCol)
        {
            return NewColumn(GridColumnType.Text, caption, width, bindCol);
        }

        /// <summary>
        /// A column without caption (an image or check column).
        /// </summary>
        public GridColumnBinder NewColumn<T, TCol>(GridColumnType columnType, int width, Expression<Func<T, TCol>> bindCol)
        {
            return NewColumn(columnType, null, width, bindCol);
        }

        public GridColumnBinder NewColumn<T, TCol>(GridColumnType columnType, string caption, int width, Expression<Func<T, TCol>> bindCol, RepositoryItem columnEdit = null)
        {
            var getter = bindCol.Compile();
            return Add(columnType, caption, width, GetPropertyPath(bindCol.Body), x => x is T item ? (object)getter(item) : null, typeof(TCol), columnEdit);
        }

        /// <summary>
        /// A check box column without caption, bound to <paramref name="bindCol"/>.
        /// </summary>
        public GridCheckMarkColumnBinder NewCheckedColumn<T, TCol>(Expression<Func<T, TCol>> bindCol)
        {
            var getter = bindCol.Compile();
            var binder = (GridCheckMarkColumnBinder)Add(GridColumnType.CheckBox, string.Empty, 30, GetPropertyPath(bindCol.Body),
                x => x is T item ? (object)getter(item) : null, typeof(TCol), null, null,
                (column, type, get) => new GridCheckMarkColumnBinder(GridView, column, type, get));
            binder.GridColumn.OptionsColumn.ShowCaption = false;
            binder.GridColumn.OptionsColumn.FixedWidth = true;
            binder.Search(false);
            return binder;
        }

        /// <summary>
        /// Binds a column the designer made (<paramref name="gridColumn"/>, a column of this view) to
        /// <paramref name="bindCol"/>.
        /// </summary>
        public GridColumnBinder UseColumn<T, TCol>(CscGridColumn gridColumn, GridColumnType columnType, Expression<Func<T, TCol>> bindCol)
        {
            var getter = bindCol.Compile();
            var path = GetPropertyPath(bindCol.Body);
            if (path != null)
            {
                gridColumn.FieldName = path;
            }
            else
            {
                gridColumn.FieldName = "_column" + (++_unboundCount);
                gridColumn.UnboundType = UnboundColumnType.Object;
            }
            if (gridColumn.ColumnEdit == null)
                gridColumn.ColumnEdit = CreateEdit(columnType, typeof(TCol));
            if (!GridView.Columns.Contains(gridColumn))
                GridView.Columns.Add(gridColumn);
            var binder = new GridColumnBinder(gridColumn, columnType, x => x is T item ? (object)getter(item) : null);
            _columns.Add(binder);
            return binder;
        }

        public GridColumnBinder NewTextColumn<T, TCol>(string caption, int width, Expression<Func<T, TCol>> bindCol)
        {
            return NewColumn(GridColumnType.Text, caption, width, bindCol);
        }

        /// <summary>
        /// An unbound text column whose values the view itself gives (in CustomUnboundColumnData).
        /// </summary>
        public GridColumnBinder NewTextColumn(string caption, int width, UnboundColumnType unboundType)
        {
            return NewColumn(GridColumnType.Text, caption, width, unboundType);
        }

        /// <summary>
        /// A computed text column: <paramref name="getter"/> gives the value, named
        /// <paramref name="name"/> (or a generated name).
        /// </summary>
        public GridColumnBinder NewTextColumn<T, TCol>(string caption, int width, Func<T, TCol> getter, string name = null)
        {
            return NewTextColumn(caption, width, UnboundColumnType.Object, getter, name);
        }

        /// <summary>
        /// A computed text column: <paramref name="getter"/> gives the value, named
        /// <paramref name="name"/> (or a generated name).
        /// </summary>
        public GridColumnBinder NewTextColumn<T, TCol>(string caption, int width, UnboundColumnType unboundType, Func<T, TCol> getter, string name = null)
        {
            var binder = Add(GridColumnType.Text, caption, width, null, x => x is T item ? (object)getter(item) : null, typeof(TCol), null, name);
            binder.GridColumn.UnboundType = unboundType;
            return binder;
        }

        /// <summary>
        /// An empty column that takes up the remaining width.
        /// </summary>
        public GridColumnBinder NewFillerColumn(int width = 0, string fieldName = "_dummy")
        {
            var binder = Add(GridColumnType.Text, string.Empty, width, null, x => null, typeof(string), null, fieldName);
            binder.GridColumn.OptionsColumn.ShowCaption = false;
            binder.GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            binder.Search(false);
            _filler = binder.GridColumn;
            return binder;
        }

        public GridColumn GetColumn(string fieldName)
        {
            return _columns.Select(x => x.GridColumn).FirstOrDefault(x => x.FieldName == fieldName);
        }

        /// <summary>
        /// The column bound to the property path of <paramref name="bindCol"/>, or else the computed
        /// column whose getter is that path.
        /// </summary>
        public GridColumn GetColumn<T, TCol>(Expression<Func<T, TCol>> bindCol)
        {
            var path = GetPropertyPath(bindCol.Body);
            if (path == null)
                return null;
            return GetColumn(path)
                   ?? _columns.Select(x => x.GridColumn).FirstOrDefault(x => _getterPaths.TryGetValue(x, out var getterPath) && getterPath == path);
        }

        /// <summary>
        /// Shows only the rows whose item passes <paramref name="isVisible"/> (and the search).
        /// </summary>
        public GridViewBinder SetRowVisibility(Func<object, bool> isVisible)
        {
            _rowVisibility = isVisible;
            _rowVisibilityByIndex = null;
            return this;
        }

        /// <summary>
        /// Shows only the rows whose index in the data source passes <paramref name="isVisible"/>.
        /// </summary>
        public GridViewBinder SetRowVisibilityByDataSourceRowIndex(Func<int, bool> isVisible)
        {
            _rowVisibilityByIndex = isVisible;
            _rowVisibility = null;
            return this;
        }

        /// <summary>
        /// Shows every row that matches the search.
        /// </summary>
        public GridViewBinder SetDefaultRowVisibility()
        {
            _rowVisibility = null;
            _rowVisibilityByIndex = null;
            return this;
        }

        /// <summary>
        /// Filters the rows again (after the items or the visibility rule changed).
        /// </summary>
        public void ResetVisibility()
        {
            GridView.RefreshData();
        }

        /// <summary>
        /// Shows only the rows where a searchable column's text contains
        /// <paramref name="searchString"/> (ignoring case); null or empty shows all.
        /// </summary>
        public void SetSearchString(string searchString)
        {
            _searchString = (searchString ?? string.Empty).Trim();
            ResetVisibility();
        }

        /// <summary>
        /// Whether the row of <paramref name="item"/>, at <paramref name="listSourceRow"/> in the
        /// data source, is shown.
        /// </summary>
        public bool IsRowVisible(object item, int listSourceRow)
        {
            if (_rowVisibility != null && !_rowVisibility(item))
                return false;
            if (_rowVisibilityByIndex != null && !_rowVisibilityByIndex(listSourceRow))
                return false;
            if (_searchString.Length == 0)
                return true;
            return _columns.Where(x => x.IsAllowed && x.IsSearchable)
                .Any(x => x.GetSearchText(item).IndexOf(_searchString, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        private GridColumnBinder Add(GridColumnType columnType, string caption, int width, string propertyPath, Func<object, object> getter, Type valueType, RepositoryItem columnEdit, string name = null,
            Func<CscGridColumn, GridColumnType, Func<object, object>, GridColumnBinder> createBinder = null)
        {
            var column = new CscGridColumn
            {
                Caption = caption ?? string.Empty,
                Width = width,
                Visible = true
            };
            if (name == null && propertyPath != null)
            {
                column.FieldName = propertyPath;
            }
            else
            {
                column.FieldName = name ?? "_column" + (++_unboundCount);
                column.UnboundType = UnboundColumnType.Object;
            }
            // the table settings know a column by its name, and its place (AbsoluteIndex) among those they list
            column.Name = column.FieldName;
            column.ColumnEdit = columnEdit ?? CreateEdit(columnType, valueType);
            var fillerIndex = GridView.Columns.IndexOf(_filler);
            GridView.Columns.Insert(fillerIndex < 0 ? GridView.Columns.Count : fillerIndex, column);
            Place(column);
            var binder = createBinder != null ? createBinder(column, columnType, getter) : new GridColumnBinder(column, columnType, getter);
            // an image column of image types shows each value's image
            if (columnType == GridColumnType.Image && (Nullable.GetUnderlyingType(valueType) ?? valueType) == typeof(Csc.Data.ImageType))
                binder.FormatWith(new Csc.Infrastructure.Tools.Formatters.ImageTypeToHtmlStringFormatter()).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection);
            _columns.Add(binder);
            return binder;
        }

        private static RepositoryItem CreateEdit(GridColumnType columnType, Type valueType)
        {
            var type = Nullable.GetUnderlyingType(valueType) ?? valueType;
            if (columnType == GridColumnType.CheckBox || columnType == GridColumnType.Boolean || columnType == GridColumnType.RepositoryItemCheckEdit
                || (type == typeof(bool) && columnType == GridColumnType.Text))
                return new RepositoryItemCheckEdit();
            return new RepositoryItemTextEdit { ReadOnly = columnType == GridColumnType.ReadOnly || columnType == GridColumnType.ReadonlyText };
        }

        private GridColumnBinder Find(GridColumn column)
        {
            return column == null ? null : _columns.FirstOrDefault(x => x.GridColumn == column);
        }

        private void GridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData)
                return;
            var binder = Find(e.Column);
            if (binder != null && binder.HasGetter)
                e.Value = binder.GetValue(e.Row);
        }

        private void GridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var binder = Find(e.Column);
            if (binder?.Formatter != null)
                e.DisplayText = binder.GetDisplayText(e.Value);
        }

        private void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var binder = Find(e.Column);
            if (binder?.Comparer == null)
                return;
            object a = e.Value1, b = e.Value2;
            if (binder.SortByDisplayText)
            {
                a = binder.GetDisplayText(a);
                b = binder.GetDisplayText(b);
            }
            e.Result = binder.Comparer.Compare(a, b);
            e.Handled = true;
        }

        private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            var list = GridView.DataSource as System.Collections.IList;
            var item = list != null && e.ListSourceRow >= 0 && e.ListSourceRow < list.Count ? list[e.ListSourceRow] : null;
            if (!IsRowVisible(item, e.ListSourceRow))
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        private static string GetPropertyPath(Expression body)
        {
            var parts = new List<string>();
            var current = body;
            while (current is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                current = unary.Operand;
            while (current is MemberExpression member)
            {
                parts.Insert(0, member.Member.Name);
                current = member.Expression;
            }
            return current is ParameterExpression && parts.Count > 0 ? string.Join(".", parts) : null;
        }
    }
}

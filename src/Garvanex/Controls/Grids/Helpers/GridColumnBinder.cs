using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// One column of a grid bound by a <see cref="GridViewBinder"/>: how a row's value is read, and
    /// how it is shown, searched, sorted and exported. The setters return the binder so that calls
    /// chain.
    /// </summary>
    public class GridColumnBinder
    {
        private readonly Func<object, object> _getter;

        public GridColumnBinder(CscGridColumn gridColumn, GridColumnType columnType, Func<object, object> getter)
        {
            GridColumn = gridColumn;
            GridColumnType = columnType;
            _getter = getter;
            IsAllowed = true;
            IsSearchable = true;
        }

        public CscGridColumn GridColumn { get; }

        public GridColumnType GridColumnType { get; }

        /// <summary>
        /// Whether the binder reads the values itself (else the view gives them).
        /// </summary>
        internal bool HasGetter => _getter != null;

        /// <summary>Whether the column is offered at all (a column not allowed is never shown).</summary>
        public bool IsAllowed { get; private set; }

        /// <summary>Whether a search string is looked for in this column.</summary>
        public bool IsSearchable { get; private set; }

        public ICustomFormatter Formatter { get; private set; }

        public ICustomFormatter SearchFormatter { get; private set; }

        public ICustomFormatter TextExportFormatter { get; private set; }

        public IComparer Comparer { get; private set; }

        /// <summary>
        /// The value of this column for <paramref name="row"/>; none where the getter's path meets a
        /// member that is null (x => x.Notification.Time of a row without a notification).
        /// </summary>
        public object GetValue(object row)
        {
            try
            {
                return row == null || _getter == null ? null : _getter(row);
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        /// <summary>
        /// The text shown for <paramref name="value"/>: the formatter's, else the value's own.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (Formatter != null)
                return Formatter.Format(Format, value, null);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        /// <summary>
        /// The text searched for <paramref name="row"/>: the search formatter's, else the display text.
        /// </summary>
        public string GetSearchText(object row)
        {
            var value = GetValue(row);
            if (SearchFormatter != null)
                return SearchFormatter.Format(null, value, null) ?? string.Empty;
            return GetDisplayText(value) ?? string.Empty;
        }

        /// <summary>
        /// The format string given to the formatter with each value (null: none).
        /// </summary>
        public string Format { get; private set; }

        /// <summary>
        /// The format string given to the text export formatter with each value (null: none).
        /// </summary>
        public string TextExportFormat { get; private set; }

        /// <summary>
        /// Shows the values through <paramref name="formatter"/> with <paramref name="format"/>.
        /// </summary>
        public GridColumnBinder FormatWith(ICustomFormatter formatter, string format)
        {
            Format = format;
            return FormatWith(formatter);
        }

        /// <summary>
        /// Exports the values as text through <paramref name="formatter"/> with
        /// <paramref name="format"/>.
        /// </summary>
        public GridColumnBinder TextExportWith(ICustomFormatter formatter, string format)
        {
            TextExportFormat = format;
            return TextExportWith(formatter);
        }

        public GridColumnBinder FormatWith(ICustomFormatter formatter)
        {
            Formatter = formatter;
            GridColumn.DisplayFormatter = formatter;
            return this;
        }

        public GridColumnBinder SearchWith(ICustomFormatter formatter)
        {
            SearchFormatter = formatter;
            GridColumn.SearchFormatter = formatter;
            return this;
        }

        public GridColumnBinder TextExportWith(ICustomFormatter formatter)
        {
            TextExportFormatter = formatter;
            return this;
        }

        /// <summary>
        /// Sorts the column with <paramref name="comparer"/>, comparing the values (or the display
        /// texts, with <see cref="ColumnSortMode.DisplayText"/>).
        /// </summary>
        public GridColumnBinder CompareWith(IComparer comparer, ColumnSortMode sortMode = ColumnSortMode.Value)
        {
            Comparer = comparer;
            SortByDisplayText = sortMode == ColumnSortMode.DisplayText;
            GridColumn.SortMode = ColumnSortMode.Custom;
            return this;
        }

        public GridColumnBinder CompareWith<TValue>(IComparer<TValue> comparer, ColumnSortMode sortMode = ColumnSortMode.Value)
        {
            return CompareWith(new TypedComparer<TValue>(comparer), sortMode);
        }

        internal bool SortByDisplayText { get; private set; }

        public GridColumnBinder SetAllowed(bool allowed)
        {
            IsAllowed = allowed;
            GridColumn.IsAllowed = allowed;
            if (!allowed)
            {
                // it leaves the grid, so that the places the table settings keep count only the columns offered
                GridColumn.Visible = false;
                GridColumn.View?.Columns.Remove(GridColumn);
            }
            return this;
        }

        /// <summary>The column's cells cannot be edited.</summary>
        public GridColumnBinder Readonly()
        {
            GridColumn.OptionsColumn.AllowEdit = false;
            GridColumn.OptionsColumn.ReadOnly = true;
            return this;
        }

        public GridColumnBinder Search(bool searchable = true)
        {
            IsSearchable = searchable;
            GridColumn.IsSearchable = searchable;
            return this;
        }

        public GridColumnBinder Sort(bool sortable = true)
        {
            GridColumn.OptionsColumn.AllowSort = sortable ? DefaultBoolean.True : DefaultBoolean.False;
            return this;
        }

        public GridColumnBinder SetFixedWidth()
        {
            GridColumn.OptionsColumn.FixedWidth = true;
            return this;
        }

        public GridColumnBinder HideCaption()
        {
            GridColumn.OptionsColumn.ShowCaption = false;
            return this;
        }

        /// <summary>
        /// Aligns the column's cells (and header) horizontally; <paramref name="fixedWidth"/> also
        /// keeps its width.
        /// </summary>
        public GridColumnBinder AlignText(HorzAlignment alignment, bool fixedWidth = false)
        {
            GridColumn.AppearanceCell.TextOptions.HAlignment = alignment;
            GridColumn.AppearanceHeader.TextOptions.HAlignment = alignment;
            if (fixedWidth)
                SetFixedWidth();
            return this;
        }

        /// <summary>
        /// Aligns only the cells, leaving the header as it is.
        /// </summary>
        public GridColumnBinder AlignCellText(HorzAlignment alignment = HorzAlignment.Near)
        {
            GridColumn.AppearanceCell.TextOptions.HAlignment = alignment;
            return this;
        }

        /// <summary>
        /// Lets the cells show HTML-formatted text, with the images of <paramref name="images"/>.
        /// </summary>
        public GridColumnBinder AllowHtmlDraw(ImageCollection images)
        {
            HtmlImages = images;
            var edit = GridColumn.ColumnEdit as RepositoryItemTextEdit;
            if (edit != null)
            {
                edit.AllowHtmlDraw = DefaultBoolean.True;
                edit.HtmlImages = images;
            }
            return this;
        }

        /// <summary>The images that HTML-formatted cells may show.</summary>
        public ImageCollection HtmlImages { get; private set; }

        public GridColumnBinder SetAllowGlyphSkinning(bool allow = true)
        {
            GridColumn.AppearanceCell.Options.UseForeColor = allow;
            return this;
        }

        public GridColumnBinder Do(Action<GridColumnBinder> action)
        {
            action?.Invoke(this);
            return this;
        }

        public GridColumnBinder GetGridColumn(out GridColumn gridColumn)
        {
            gridColumn = GridColumn;
            return this;
        }

        private sealed class TypedComparer<TValue> : IComparer
        {
            private readonly IComparer<TValue> _comparer;

            public TypedComparer(IComparer<TValue> comparer)
            {
                _comparer = comparer;
            }

            public int Compare(object x, object y)
            {
                if (x is TValue a && y is TValue b)
                    return _comparer.Compare(a, b);
                return System.Collections.Comparer.Default.Compare(x, y);
            }
        }
    }
}

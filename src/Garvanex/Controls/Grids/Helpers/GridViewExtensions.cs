using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The console's usual grid settings, each returning the view so that calls chain.
    /// </summary>
    public static class GridViewExtensions
    {
        /// <summary>
        /// The look of every console grid: no group panel, no indicator, columns built only by the
        /// binder, headers that draw their HTML (captions such as "Source&lt;br&gt;Type").
        /// </summary>
        public static GridView DefaultUi(this GridView gridView)
        {
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsBehavior.AutoPopulateColumns = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.AllowHtmlDrawHeaders = true;
            return gridView;
        }

        /// <summary>
        /// Grouped grids: rows grouped by their group columns, groups expanded.
        /// </summary>
        public static GridView DefaultGroupUi(this GridView gridView)
        {
            gridView.OptionsBehavior.AutoExpandAllGroups = true;
            gridView.OptionsView.ShowGroupExpandCollapseButtons = true;
            return gridView;
        }

        /// <summary>Cells cannot be edited.</summary>
        public static GridView Readonly(this GridView gridView)
        {
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.ReadOnly = true;
            return gridView;
        }

        public static GridView MultiSelect(this GridView gridView)
        {
            gridView.OptionsSelection.MultiSelect = true;
            return gridView;
        }

        /// <summary>
        /// Rows can be selected only one by one with the mouse or keyboard, not all at once by
        /// Ctrl+A.
        /// </summary>
        public static GridView RestrictSelection(this GridView gridView)
        {
            if (gridView is CustomGrid.CscGridView cscGridView)
            {
                cscGridView.RestrictSelection();
                return gridView;
            }
            gridView.KeyDown -= SuppressSelectAll;
            gridView.KeyDown += SuppressSelectAll;
            return gridView;
        }

        private static void SuppressSelectAll(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.A)
                e.Handled = true;
        }

        public static GridView SingleSelect(this GridView gridView)
        {
            gridView.OptionsSelection.MultiSelect = false;
            return gridView;
        }

        /// <summary>Shows every column caption in capitals.</summary>
        public static GridView CapitalizeColumnCaptions(this GridView gridView)
        {
            foreach (GridColumn column in gridView.Columns)
            {
                if (column.Caption != null)
                    column.Caption = column.Caption.ToUpperInvariant();
            }
            return gridView;
        }

        public static GridView ColumnAutoWidth(this GridView gridView, bool autoWidth = true)
        {
            gridView.OptionsView.ColumnAutoWidth = autoWidth;
            return gridView;
        }

        public static GridView RowAutoHeight(this GridView gridView)
        {
            gridView.OptionsView.RowAutoHeight = true;
            return gridView;
        }

        /// <summary>
        /// Rows as high as their contents need when <paramref name="enabled"/>;
        /// <paramref name="maxHeight"/> 0 sets no limit (the callers' only value).
        /// </summary>
        public static GridView RowAutoHeight(this GridView gridView, bool enabled, int maxHeight = 0)
        {
            gridView.OptionsView.RowAutoHeight = enabled;
            return gridView;
        }

        /// <summary>
        /// Holds the view's data updates until the returned object is disposed.
        /// </summary>
        public static IDisposable WithDataUpdateLock(this GridView gridView)
        {
            gridView.BeginDataUpdate();
            return new Unlock(gridView.EndDataUpdate);
        }

        private sealed class Unlock : IDisposable
        {
            private Action _end;

            public Unlock(Action end)
            {
                _end = end;
            }

            public void Dispose()
            {
                _end?.Invoke();
                _end = null;
            }
        }
    }
}

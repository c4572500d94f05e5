using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Csc.Views.Grids;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Keeps a grid view and its model in step: the grid shows the model's rows, the focused row
    /// is the model's current row (both ways) and the selected rows are the model's selection.
    /// </summary>
    public class GridViewHandler
    {
        private readonly GridView _gridView;
        private IBaseGridViewModel _dataSource;
        private bool _updating;

        public GridViewHandler(GridView gridView)
        {
            _gridView = gridView ?? throw new ArgumentNullException(nameof(gridView));
            _gridView.FocusedRowChanged += GridView_FocusedRowChanged;
            _gridView.SelectionChanged += GridView_SelectionChanged;
        }

        /// <summary>
        /// The model; setting it shows its rows and its current row, null detaches it.
        /// </summary>
        public IBaseGridViewModel DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource == value)
                    return;
                if (_dataSource != null)
                    _dataSource.CurrentChanged -= DataSource_CurrentChanged;
                _dataSource = value;
                if (_dataSource != null)
                    _dataSource.CurrentChanged += DataSource_CurrentChanged;
                UpdateDataSource();
            }
        }

        /// <summary>
        /// Gives the grid the model's rows again and focuses the model's current row.
        /// </summary>
        public void UpdateDataSource()
        {
            if (_gridView.GridControl != null)
                _gridView.GridControl.DataSource = _dataSource?.ItemsSource;
            if (_dataSource != null)
                SetFocusedItem(_dataSource.Current);
        }

        /// <summary>
        /// Redraws the grid with the rows' current values and filters.
        /// </summary>
        public void UpdateGridView()
        {
            _gridView.RefreshData();
        }

        public void SetFocusedItem(object item)
        {
            var list = _dataSource?.ItemsSource;
            if (list == null)
                return;
            int index = item == null ? -1 : list.IndexOf(item);
            if (index < 0)
                return;
            RunUpdating(() => _gridView.FocusedRowHandle = _gridView.GetRowHandle(index));
        }

        public void SetSelectedItems(IEnumerable items)
        {
            var list = _dataSource?.ItemsSource;
            if (list == null)
                return;
            RunUpdating(() =>
            {
                _gridView.ClearSelection();
                foreach (var item in items ?? new object[0])
                {
                    int index = list.IndexOf(item);
                    if (index >= 0)
                        _gridView.SelectRow(_gridView.GetRowHandle(index));
                }
            });
            _dataSource.SetSelectedItems(items);
        }

        /// <summary>
        /// The data source indexes of the selected rows.
        /// </summary>
        public int[] GetSelectedIndexes()
        {
            return _gridView.GetSelectedRows()
                .Select(x => _gridView.GetDataSourceRowIndex(x))
                .Where(x => x >= 0)
                .ToArray();
        }

        private void DataSource_CurrentChanged(object sender, EventArgs e)
        {
            if (!_updating)
                SetFocusedItem(_dataSource.Current);
        }

        private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_updating || _dataSource == null)
                return;
            RunUpdating(() => _dataSource.Current = _gridView.GetRow(e.FocusedRowHandle));
        }

        private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (_updating || _dataSource == null)
                return;
            var list = _dataSource.ItemsSource;
            var selected = GetSelectedIndexes().Where(x => x < list.Count).Select(x => list[x]).ToList();
            RunUpdating(() => _dataSource.SetSelectedItems(selected));
        }

        private void RunUpdating(Action action)
        {
            _updating = true;
            try
            {
                action();
            }
            finally
            {
                _updating = false;
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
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
        private GridModelAdapter _model;
        private bool _updating;
        private int _modelUpdates;

        public GridViewHandler(GridView gridView)
        {
            _gridView = gridView ?? throw new ArgumentNullException(nameof(gridView));
            _gridView.FocusedRowChanged += GridView_FocusedRowChanged;
            _gridView.SelectionChanged += GridView_SelectionChanged;
        }

        /// <summary>
        /// The model (an <see cref="IBaseGridViewModel"/> or a table view model); setting it shows
        /// its rows and its current row, null detaches it.
        /// </summary>
        public object DataSource
        {
            get { return _model?.Model; }
            set
            {
                if (ReferenceEquals(_model?.Model, value))
                    return;
                _model?.RemoveCurrentChanged(DataSource_CurrentChanged);
                _model?.RemoveSelectedItemsChanged(DataSource_SelectedItemsChanged);
                if (_model?.Model is IUpdateNotifier oldNotifier)
                {
                    oldNotifier.BeginUpdate -= Model_BeginUpdate;
                    oldNotifier.EndUpdate -= Model_EndUpdate;
                }
                _modelUpdates = 0;
                _model = value == null ? null : new GridModelAdapter(value);
                _model?.AddCurrentChanged(DataSource_CurrentChanged);
                _model?.AddSelectedItemsChanged(DataSource_SelectedItemsChanged);
                if (value is IUpdateNotifier notifier)
                {
                    notifier.BeginUpdate += Model_BeginUpdate;
                    notifier.EndUpdate += Model_EndUpdate;
                }
                UpdateDataSource();
            }
        }

        /// <summary>
        /// Gives the grid the model's rows again (unless the model has none to give: then the grid keeps the rows its
        /// owner gave it) and focuses the model's current row.
        /// </summary>
        public void UpdateDataSource()
        {
            if (_gridView.GridControl != null && (_model == null || _model.HasItemsSource))
                _gridView.GridControl.DataSource = _model?.ItemsSource;
            if (_model != null)
                SetFocusedItem(_model.Current);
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
            var list = Items;
            if (list == null)
                return;
            int index = item == null ? -1 : list.IndexOf(item);
            if (index < 0)
                return;
            RunUpdating(() => _gridView.FocusedRowHandle = _gridView.GetRowHandle(index));
        }

        public void SetSelectedItems(IEnumerable items)
        {
            if (Items == null)
                return;
            ShowSelectedItems(items);
            _model.SetSelectedItems(items);
        }

        /// <summary>
        /// Selects the items' rows in the grid, and no others.
        /// </summary>
        private void ShowSelectedItems(IEnumerable items)
        {
            var list = Items;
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
            if (!_updating && _modelUpdates == 0)
                SetFocusedItem(_model.Current);
        }

        /// <summary>
        /// A selection that the model made itself (a new row focused, Clear selection) shows in the grid, so that the
        /// grid's next change of its rows passes the selection back.
        /// </summary>
        private void DataSource_SelectedItemsChanged(object sender, EventArgs e)
        {
            if (!_updating)
                ShowSelectedItems(_model.GetSelectedItems());
        }

        /// <summary>
        /// While the model is in the middle of a change, the grid's focus moves (rows shifting)
        /// are not passed back to it; at the end the grid focuses the model's current row.
        /// </summary>
        private void Model_BeginUpdate(object sender, EventArgs e)
        {
            _modelUpdates++;
        }

        private void Model_EndUpdate(object sender, EventArgs e)
        {
            if (_modelUpdates == 0)
                return;
            _modelUpdates--;
            if (_modelUpdates == 0 && _model != null)
                SetFocusedItem(_model.Current);
        }

        private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_updating || _modelUpdates > 0 || _model == null)
                return;
            RunUpdating(() => _model.Current = _gridView.GetRow(e.FocusedRowHandle));
        }

        private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (_updating || _modelUpdates > 0 || _model == null)
                return;
            var list = Items;
            if (list == null)
                return;
            var selected = GetSelectedIndexes().Where(x => x < list.Count).Select(x => list[x]).ToList();
            RunUpdating(() => _model.SetSelectedItems(selected));
        }

        /// <summary>
        /// The model's rows, or, for a model that gives none (its owner gave the grid its rows), the grid's.
        /// </summary>
        private IList Items
        {
            get { return _model == null ? null : _model.Items ?? _gridView.DataSource as IList; }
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

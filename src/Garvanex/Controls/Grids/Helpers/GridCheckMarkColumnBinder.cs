using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The binder of a check box column whose rows may be refused: RowStateRequested is asked for
    /// each row, a refused row's check box cannot be edited and is drawn as DisabledItemDrawMode
    /// says.
    /// </summary>
    public class GridCheckMarkColumnBinder : GridColumnBinder
    {
        private readonly GridView _gridView;
        private bool _isEnabled = true;

        public GridCheckMarkColumnBinder(GridView gridView, CscGridColumn gridColumn, GridColumnType columnType, Func<object, object> getter)
            : base(gridColumn, columnType, getter)
        {
            _gridView = gridView;
            _gridView.ShowingEditor += GridView_ShowingEditor;
            _gridView.CustomDrawCell += GridView_CustomDrawCell;
            _gridView.MouseDown += GridView_MouseDown;
            _gridView.KeyDown += GridView_KeyDown;
        }

        /// <summary>
        /// Asked whether the check box of a row may be ticked (it may unless a handler says no).
        /// </summary>
        public event EventHandler<RowStateEventArgs> RowStateRequested;

        public DisabledItemDrawMode DisabledItemDrawMode { get; set; }

        /// <summary>
        /// Whether the column's check boxes may be ticked at all; false refuses every row.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                {
                    return;
                }

                _isEnabled = value;
                _gridView.Invalidate();
            }
        }

        /// <summary>
        /// Whether the check box of <paramref name="row"/> may be ticked.
        /// </summary>
        public bool IsRowEnabled(object row)
        {
            if (!IsEnabled)
            {
                return false;
            }

            var e = new RowStateEventArgs(row);
            RowStateRequested?.Invoke(this, e);
            return e.IsEnabled;
        }

        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_gridView.FocusedColumn == GridColumn && !IsRowEnabled(_gridView.GetRow(_gridView.FocusedRowHandle)))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// In a grid that edits nothing (as the grids of these columns are), a click on the column's check box or Space
        /// ticks or clears the box of an enabled row.
        /// </summary>
        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = _gridView.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && hit.InRowCell && hit.Column == GridColumn)
            {
                Toggle(hit.RowHandle);
            }
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space && Toggle(_gridView.FocusedRowHandle))
            {
                e.Handled = true;
            }
        }

        private bool Toggle(int rowHandle)
        {
            if (_gridView.OptionsBehavior.Editable && !_gridView.OptionsBehavior.ReadOnly || !_gridView.IsDataRow(rowHandle) || !IsRowEnabled(_gridView.GetRow(rowHandle)))
            {
                return false;
            }

            _gridView.SetRowCellValue(rowHandle, GridColumn, !(_gridView.GetRowCellValue(rowHandle, GridColumn) is true));
            return true;
        }

        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column != GridColumn || DisabledItemDrawMode != DisabledItemDrawMode.Cross || IsRowEnabled(_gridView.GetRow(e.RowHandle)))
            {
                return;
            }

            e.DefaultDraw();
            var size = Math.Min(e.Bounds.Width, e.Bounds.Height) - 6;
            if (size <= 0)
            {
                return;
            }

            var box = new Rectangle(e.Bounds.Left + (e.Bounds.Width - size) / 2, e.Bounds.Top + (e.Bounds.Height - size) / 2, size, size);
            using (var pen = new Pen(Color.Gray, 1.5f))
            {
                e.Graphics.DrawLine(pen, box.Left, box.Top, box.Right, box.Bottom);
                e.Graphics.DrawLine(pen, box.Left, box.Bottom, box.Right, box.Top);
            }

            e.Handled = true;
        }

        /// <summary>
        /// The row asked about and the answer (enabled unless set false).
        /// </summary>
        public class RowStateEventArgs : EventArgs
        {
            public RowStateEventArgs(object row)
            {
                Row = row;
            }

            public object Row { get; }

            public bool IsEnabled { get; set; } = true;
        }
    }
}

// Stand-in part for DevExpress XtraGrid and XtraTreeList: the WinForms DataGridView that shows a grid control's or a tree list's rows, with the keys as DevExpress's grids take them.
using System;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A DataGridView whose keys work as in DevExpress's grids: a key a KeyDown handler took is not processed again (Mono's
    /// grid processes it all the same); outside an edit, Enter and Escape of a grid that edits nothing go to the form's
    /// accept and cancel buttons, and Home and End move to the first and last row; in a grid that selects several rows,
    /// Ctrl+Up and Ctrl+Down move the focus without changing the selection and Ctrl+Space selects or unselects the focused row; a grid too low to show a whole row moves its current row without
    /// failing.
    /// </summary>
    internal class RowsDataGridView : DataGridView
    {
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.Handled)
            {
                return true;
            }
            if (!IsCurrentCellInEditMode)
            {
                switch (e.KeyData)
                {
                    case Keys.Enter when ReadOnly:
                    case Keys.Escape when ReadOnly:
                        var button = e.KeyCode == Keys.Enter ? FindForm()?.AcceptButton : FindForm()?.CancelButton;
                        button?.PerformClick();
                        return button != null;
                    case Keys.Home when ReadOnly:
                    case Keys.End when ReadOnly:
                        return MoveTo(e.KeyCode == Keys.Home ? 0 : RowCount - 1, false);
                    case Keys.Control | Keys.Up when MultiSelect:
                    case Keys.Control | Keys.Down when MultiSelect:
                        return MoveTo((CurrentCell?.RowIndex ?? 0) + (e.KeyCode == Keys.Up ? -1 : 1), true);
                    case Keys.Control | Keys.Space when MultiSelect && CurrentRow != null:
                        CurrentRow.Selected = !CurrentRow.Selected;
                        return true;
                }
            }
            try
            {
                return base.ProcessDataGridViewKey(e);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Mono's grid fails to scroll to the new current row when it has no room for a whole row (and the
                // program ended on it); the row is current all the same
                return true;
            }
        }

        /// <summary>Makes the row current (the nearest one that exists), selecting it alone or keeping the selection as it was.</summary>
        private bool MoveTo(int row, bool keepSelection)
        {
            var column = CurrentCell?.ColumnIndex ?? Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible)?.Index ?? -1;
            if (RowCount == 0 || column < 0)
            {
                return false;
            }
            row = Math.Max(0, Math.Min(RowCount - 1, row));
            var selected = SelectedRows.Cast<DataGridViewRow>().Select(x => x.Index).ToList();
            CurrentCell = this[column, row];
            if (keepSelection)
            {
                foreach (var index in selected)
                {
                    Rows[index].Selected = true;
                }
                Rows[row].Selected = selected.Contains(row);
            }
            else
            {
                ClearSelection();
                Rows[row].Selected = true;
            }
            return true;
        }
    }
}

/*
 * Builds a two-column form in code with a check box above two time editors, enables the time
 * editors only while the box is checked, and binds all three to the retention view model when a
 * view model is bound. The constructor adds the rows through AddRow, wires the check box to
 * UpdateIntervalEnabled and applies that state once. The binding handler casts ViewModel and adds
 * one binding per editor, and the unbinding handler clears ControlBindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// The retention page of a storage: whether old records are erased only within a daily time
    /// interval, and the interval's start and end. Bound to a <see cref="RetentionQuotaPageViewModel"/>.
    /// </summary>
    public class RetentionQuotaPageView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly CheckEdit _isEraserTimeIntervalAvailable;
        private readonly TimeEdit _eraserTimeIntervalFromTime;
        private readonly TimeEdit _eraserTimeIntervalToTime;

        public RetentionQuotaPageView()
        {
            // Column 0 sizes itself to the widest caption label and column 1 takes all remaining
            // width, so the editors stretch with the page.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _isEraserTimeIntervalAvailable = new CheckEdit { Name = "_isEraserTimeIntervalAvailable", Text = "Erase old records only between" };
            _eraserTimeIntervalFromTime = new TimeEdit { Name = "_eraserTimeIntervalFromTime" };
            _eraserTimeIntervalToTime = new TimeEdit { Name = "_eraserTimeIntervalToTime" };

            // Layout is suspended while the rows are added so the table is laid out once.
            // ResumeLayout(false) resumes without forcing an immediate layout pass.
            SuspendLayout();
            // The check box gets an empty caption cell so it sits in the editor column, aligned
            // with the time editors below it.
            AddRow(string.Empty, _isEraserTimeIntervalAvailable);
            AddRow("From", _eraserTimeIntervalFromTime);
            AddRow("To", _eraserTimeIntervalToTime);
            Controls.Add(_table);
            Name = "RetentionQuotaPageView";
            ResumeLayout(false);

            // The interval is editable only while the check box is checked.
            _isEraserTimeIntervalAvailable.CheckedChanged += (s, e) => UpdateIntervalEnabled();
            // CheckedChanged fires only on a change, so this first call is needed to set the
            // initial state. Without it, the time editors would start enabled while the box starts
            // unchecked.
            UpdateIntervalEnabled();

            ViewModelBinding += RetentionQuotaPageView_ViewModelBinding;
            ViewModelUnbinding += RetentionQuotaPageView_ViewModelUnbinding;
        }

        private void AddRow(string caption, Control editor)
        {
            // RowCount++ yields the old count as the new row's index and then grows the table. The
            // third call gets row 2 and leaves RowCount at 3.
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void UpdateIntervalEnabled()
        {
            _eraserTimeIntervalFromTime.Enabled = _isEraserTimeIntervalAvailable.Checked;
            _eraserTimeIntervalToTime.Enabled = _isEraserTimeIntervalAvailable.Checked;
        }

        private void RetentionQuotaPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if ViewModel is of another type.
            var viewModel = (RetentionQuotaPageViewModel)ViewModel;

            ControlBindings.AddBinding(_isEraserTimeIntervalAvailable, x => x.Checked, viewModel, x => x.IsEraserTimeIntervalAvailable);
            // The first converter passes values through unchanged. The second turns an edit value
            // that is not a DateTime, such as null, into DateTime.MinValue.
            ControlBindings.AddBinding(_eraserTimeIntervalFromTime, x => x.EditValue, viewModel, x => x.EraserTimeIntervalFromTime,
                x => x, x => x is DateTime time ? time : DateTime.MinValue);
            ControlBindings.AddBinding(_eraserTimeIntervalToTime, x => x.EditValue, viewModel, x => x.EraserTimeIntervalToTime,
                x => x, x => x is DateTime time ? time : DateTime.MinValue);
        }

        private void RetentionQuotaPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears ControlBindings as the counterpart of the binding handler above.
            ControlBindings.Clear();
        }
    }
}

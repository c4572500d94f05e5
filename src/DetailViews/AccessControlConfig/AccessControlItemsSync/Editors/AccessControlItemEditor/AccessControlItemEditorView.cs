/*
 * Builds a two-column details form in code and binds it to an AccessControlItemEditorViewModel
 * each time the base view raises ViewModelBinding. AddRow gives each of the system id, the title
 * and the button strip one row. The bindings show the id, edit the title and make it read-only
 * when editing is not allowed, and run both buttons through the view model's commands. Unbinding
 * drops all of them.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Editors.AccessControlItemEditor
{
    /// <summary>
    /// Details panel of the access control import: the selected item's id in the access control
    /// system and its title, with Apply and Cancel. Bound to an
    /// <see cref="AccessControlItemEditorViewModel"/>.
    /// </summary>
    public class AccessControlItemEditorView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly LabelControl _systemId;
        private readonly TextEdit _title;
        private readonly SimpleButton _apply;
        private readonly SimpleButton _cancel;

        public AccessControlItemEditorView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // The caption column sizes to its text, and the editor column takes all the remaining
            // width.
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _systemId = new LabelControl { Name = "_systemId" };
            _title = new TextEdit { Name = "_title" };
            _apply = new SimpleButton { Name = "_apply", Text = "Apply" };
            _cancel = new SimpleButton { Name = "_cancel", Text = "Cancel" };

            SuspendLayout();
            AddRow("System id", _systemId);
            AddRow("Title", _title);
            // Right-to-left flow puts the first control added, Cancel, at the right edge, with
            // Apply to its left.
            var buttons = new FlowLayoutPanel { Name = "_buttons", AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_apply);
            AddRow(string.Empty, buttons);
            Controls.Add(_table);
            Name = "AccessControlItemEditorView";
            ResumeLayout(false);

            ViewModelType = typeof(AccessControlItemEditorViewModel);
            ViewModelBinding += AccessControlItemEditorView_ViewModelBinding;
            ViewModelUnbinding += AccessControlItemEditorView_ViewModelUnbinding;

            // Taking the focus off the title commits a value still being typed before Apply runs.
            _apply.Click += (s, e) => ActiveControl = null;
        }

        private void AddRow(string caption, Control editor)
        {
            // RowCount++ yields the old count, which is the index of the new row: the first call
            // fills row 0 and the third fills row 2.
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void AccessControlItemEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (AccessControlItemEditorViewModel)ViewModel;

            ControlBindings.AddActionPropertyBinding(_systemId, viewModel, x => x.SystemId,
                (control, systemId) => control.Text = systemId);
            // The title goes to the editor unchanged and comes back as a string; an edit value
            // that is not a string becomes null.
            ControlBindings.AddBinding(_title, x => x.EditValue, viewModel, x => x.Title,
                x => x, x => x as string);
            // Tracks IsTitleEditable, so the editor turns read-only whenever the view model
            // forbids editing.
            ControlBindings.AddActionPropertyBinding(_title, viewModel, x => x.IsTitleEditable,
                (control, editable) => control.Properties.ReadOnly = !editable);
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
        }

        private void AccessControlItemEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}

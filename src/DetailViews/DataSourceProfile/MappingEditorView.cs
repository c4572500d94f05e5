/*
 * Builds a two-column caption/editor form in code and binds it to a MappingEditorViewModel. Text
 * editors and check boxes are bound two ways. Two check boxes and the field button take only their
 * enabled state from view-model flags, so the view model decides which settings can be changed at
 * any moment. The database field is never typed: the read-only box only displays FieldDisplayName,
 * and changes come from ChangeDatabaseFieldCommand. Apply and Cancel run the view model's
 * commands, and unbinding clears all bindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// Editor of the mapping selected in the mappings table: its name, the expression that picks
    /// the value from the data, how the expression matches (regular expression, case), whether
    /// the value is a detail variable, and the database field it is written to, with Apply and
    /// Cancel. Bound to a <see cref="MappingEditorViewModel"/>.
    /// </summary>
    public class MappingEditorView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly TextEdit _name;
        private readonly MemoEdit _expression;
        private readonly CheckEdit _isRegExp;
        private readonly CheckEdit _isCaseSensitive;
        private readonly CheckEdit _isDetailVariable;
        private readonly ButtonEdit _field;
        private readonly SimpleButton _changeDatabaseField;
        private readonly SimpleButton _apply;
        private readonly SimpleButton _cancel;

        public MappingEditorView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _name = new TextEdit { Name = "_name" };
            // Multi-line editor started at a height of 80.
            _expression = new MemoEdit { Name = "_expression", Height = 80 };
            _isRegExp = new CheckEdit { Name = "_isRegExp", Text = "Regular expression" };
            _isCaseSensitive = new CheckEdit { Name = "_isCaseSensitive", Text = "Case sensitive" };
            _isDetailVariable = new CheckEdit { Name = "_isDetailVariable", Text = "Detail variable" };
            // Read-only, so the field changes only through the Database field button below it.
            _field = new ButtonEdit { Name = "_field" };
            _field.Properties.ReadOnly = true;
            _changeDatabaseField = new SimpleButton { Name = "_changeDatabaseField", Text = "Database field..." };
            _apply = new SimpleButton { Name = "_apply", Text = "Apply" };
            _cancel = new SimpleButton { Name = "_cancel", Text = "Cancel" };

            SuspendLayout();
            AddRow("Name", _name);
            AddRow("Expression", _expression);
            AddRow(string.Empty, _isRegExp);
            AddRow(string.Empty, _isCaseSensitive);
            AddRow(string.Empty, _isDetailVariable);
            AddRow("Database field", _field);
            AddRow(string.Empty, _changeDatabaseField);
            // With right-to-left flow and Cancel added first, Apply ends up to the left of Cancel.
            var buttons = new FlowLayoutPanel { Name = "_buttons", AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_apply);
            AddRow(string.Empty, buttons);
            Controls.Add(_table);
            Name = "MappingEditorView";
            ResumeLayout(false);

            ViewModelType = typeof(MappingEditorViewModel);
            ViewModelBinding += MappingEditorView_ViewModelBinding;
            ViewModelUnbinding += MappingEditorView_ViewModelUnbinding;

            // Taking the focus off the current editor commits its value before Apply runs.
            _apply.Click += (s, e) => ActiveControl = null;
        }

        /// <summary>
        /// Adds one auto-sized row per call, using the old RowCount as the new row's index. Unlike
        /// the other views' versions, it keeps no reference to the caption label.
        /// </summary>
        private void AddRow(string caption, Control editor)
        {
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void MappingEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MappingEditorViewModel)ViewModel;

            // x as string stores null when the editor holds no string.
            ControlBindings.AddBinding(_name, x => x.EditValue, viewModel, x => x.Name,
                x => x, x => x as string);
            ControlBindings.AddBinding(_expression, x => x.EditValue, viewModel, x => x.Expression,
                x => x, x => x as string);
            ControlBindings.AddBinding(_isRegExp, x => x.Checked, viewModel, x => x.IsRegExp);
            // Stays bound but is disabled while IsRegExpFlagChangeAllowed is false, so only the
            // view model can change the flag then.
            ControlBindings.AddActionPropertyBinding(_isRegExp, viewModel, x => x.IsRegExpFlagChangeAllowed,
                (control, allowed) => control.Enabled = allowed);
            ControlBindings.AddBinding(_isCaseSensitive, x => x.Checked, viewModel, x => x.IsCaseSensitive);
            ControlBindings.AddBinding(_isDetailVariable, x => x.Checked, viewModel, x => x.IsDetailVariable);
            // Detail variable can be toggled only while IsVariable is true.
            ControlBindings.AddActionPropertyBinding(_isDetailVariable, viewModel, x => x.IsVariable,
                (control, isVariable) => control.Enabled = isVariable);

            // The database field is chosen in a dialog, only while a database is set.
            ControlBindings.AddActionPropertyBinding(_field, viewModel, x => x.FieldDisplayName,
                (control, name) => control.Text = name);
            // The chosen field comes back through FieldDisplayName, which updates the read-only
            // box above.
            ControlBindings.AddCommandBinding(_changeDatabaseField, viewModel.ChangeDatabaseFieldCommand);
            ControlBindings.AddActionPropertyBinding(_changeDatabaseField, viewModel, x => x.IsDatabaseSet,
                (control, isSet) => control.Enabled = isSet);

            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
        }

        private void MappingEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears every binding made in MappingEditorView_ViewModelBinding.
            ControlBindings.Clear();
        }
    }
}

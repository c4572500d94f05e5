/*
 * Builds a two-column form for the OPC write action and wires it to an
 * OpcClientActionDetailViewModel. The constructor creates the editors and places each one with
 * AddRow, which puts a label in column 0 and the editor in column 1. Editors that show their own
 * caption get an empty label. All binding happens in OnViewModelBinding, and OnViewModelUnbinding
 * clears it, so each bind pairs with one clear. The action type is read from the parent
 * ActionViewModel, the parameter from the view model's Parameter1 object, and everything else from
 * the view model itself.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the action that writes an OPC variable: action type, title and target OPC client,
    /// the variable picked by browsing the client, its value type and the value to write, whose
    /// caption and visibility the view model sets. Bound to an
    /// <see cref="OpcClientActionDetailViewModel"/>.
    /// </summary>
    public class OpcClientActionDetailView : Csc.Views.DetailView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _target;
        /// <summary>
        /// Read-only: its text comes from the view model's VariableId, and the _selectVariable
        /// button is the way to change it.
        /// </summary>
        private readonly ButtonEdit _variable;
        private readonly SimpleButton _selectVariable;
        private readonly ComboBoxEdit _valueType;
        /// <summary>
        /// Kept as a field because the parameter's caption and visibility are driven from the view
        /// model, unlike the other row labels.
        /// </summary>
        private readonly Label _parameter1Label;
        private readonly TextEdit _parameter1;

        public OpcClientActionDetailView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", IsButtonVisible = true };
            _actionType.IconTextEditProperties.ReadOnly = true;
            _title = new CscTextBox { Name = "_title", Caption = "Title" };
            _target = new CscIconEditBox { Name = "_target", Caption = "OPC client", IsButtonVisible = true };
            _target.IconTextEditProperties.ReadOnly = true;
            _variable = new ButtonEdit { Name = "_variable" };
            _variable.Properties.ReadOnly = true;
            _selectVariable = new SimpleButton { Name = "_selectVariable", Text = "Select variable..." };
            _valueType = new ComboBoxEdit { Name = "_valueType" };
            _valueType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _parameter1 = new TextEdit { Name = "_parameter1" };

            SuspendLayout();
            // Rows appear in call order, since AddRow always takes the next free row; the empty
            // captions leave column 0 blank beside editors that carry their own caption.
            AddRow(string.Empty, _actionType);
            AddRow(string.Empty, _title);
            AddRow(string.Empty, _target);
            AddRow("Variable", _variable);
            AddRow(string.Empty, _selectVariable);
            AddRow("Value type", _valueType);
            _parameter1Label = AddRow(string.Empty, _parameter1);
            Controls.Add(_table);
            Name = "OpcClientActionDetailView";
            // Passing false resumes layout without forcing an immediate layout pass.
            ResumeLayout(false);

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            ViewModelType = typeof(OpcClientActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private Label AddRow(string caption, Control editor)
        {
            // Post-increment returns the old count as the new row index: on the first call
            // RowCount goes from 0 to 1 and the row is 0, on the second from 1 to 2 and the row is
            // 1.
            var row = _table.RowCount++;
            // One AutoSize style per row keeps each row as tall as its editor.
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            _table.Controls.Add(label, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
            // Returned so a caller can change the label later, as the Parameter1 row does.
            return label;
        }

        private static void Fill(ComboBoxEdit edit, IEnumerable items)
        {
            // Clearing first means a second bind refills the list instead of appending the same
            // items again.
            edit.Properties.Items.Clear();
            foreach (var item in items)
                edit.Properties.Items.Add(item);
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (OpcClientActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title);

            // The target box is read-only: the OPC client changes only through its button.
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // A null VariableId shows as an empty box, since variable?.Text yields null.
            ControlBindings.AddActionPropertyBinding(_variable, viewModel, x => x.VariableId,
                (control, variable) => control.Text = variable?.Text);
            ControlBindings.AddCommandBinding(_selectVariable, viewModel.SelectVariableIdCommand);

            // The list is filled before the binding is added, so the bound ValueType has an item
            // to match when it is first shown.
            Fill(_valueType, viewModel.ValueTypes);
            // On the way back to the view model, any edit value that is not a VariableValueTypes,
            // such as null, keeps the current ValueType instead of writing it.
            ControlBindings.AddBinding(_valueType, x => x.EditValue, viewModel, x => x.ValueType,
                x => x, x => x is VariableValueTypes type ? type : viewModel.ValueType);

            // Parameter1 is read once here, so Value, Caption and IsVisible are bound on that
            // object rather than on the view model.
            var parameter = viewModel.Parameter1;
            ControlBindings.AddBinding(_parameter1, x => x.EditValue, parameter, x => x.Value);
            ControlBindings.AddActionPropertyBinding(_parameter1Label, parameter, x => x.Caption,
                (control, caption) => control.Text = caption);
            // The label is hidden and shown together with the editor, so a hidden parameter leaves
            // no stray caption.
            ControlBindings.AddActionPropertyBinding(_parameter1, parameter, x => x.IsVisible,
                (control, visible) => control.Visible = _parameter1Label.Visible = visible);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
            // Unlike a nameof key, this string is not checked against the TargetId property name,
            // so a rename must change it too.
            viewModel.FieldNames["TargetId"] = _target.Caption;
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes what OnViewModelBinding added, so a later bind starts from an empty set of
            // bindings.
            ControlBindings.Clear();
        }
    }
}

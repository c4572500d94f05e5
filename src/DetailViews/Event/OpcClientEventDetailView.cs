/*
 * Lays out the settings page of an OPC client event in a two-column table, with captions on the
 * left and editors on the right, and binds the editors to an OpcClientEventDetailViewModel when a
 * view model is attached. The event type and its selection command come from the parent
 * EventViewModel, and the other fields come from the page's own view model. The operator list is
 * refilled whenever the value type changes. The two condition value rows take their caption, text
 * and visibility from the view model's Parameter1 and Parameter2 properties. All bindings are
 * dropped again when the view model is detached.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Page of an event raised by an OPC client: type, title and source, the variable it watches
    /// and its value type, the condition operator and its one or two values, whose captions and
    /// visibility follow the operator. Bound to an <see cref="OpcClientEventDetailViewModel"/>.
    /// </summary>
    public class OpcClientEventDetailView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _eventType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _source;
        private readonly ButtonEdit _variable;
        private readonly SimpleButton _selectVariable;
        private readonly ComboBoxEdit _valueType;
        private readonly ComboBoxEdit _operator;
        private readonly Label _parameter1Label;
        private readonly TextEdit _parameter1;
        private readonly Label _parameter2Label;
        private readonly TextEdit _parameter2;

        public OpcClientEventDetailView()
        {
            // The first column sizes to its widest caption and the second column takes all
            // remaining width, so editors stretch with the page.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _eventType = new CscIconEditBox { Name = "_eventType", Caption = "Event type" };
            _title = new CscTextBox { Name = "_title", Caption = "Title" };
            _source = new CscIconEditBox { Name = "_source", Caption = "Source", IsButtonVisible = true };
            // The source can be changed only through the bound ChangeSourceCommand button, not by
            // typing.
            _source.IconTextEditProperties.ReadOnly = true;
            _variable = new ButtonEdit { Name = "_variable" };
            // The variable name is shown only; the Select variable button is the way to change it.
            _variable.Properties.ReadOnly = true;
            _selectVariable = new SimpleButton { Name = "_selectVariable", Text = "Select variable..." };
            _valueType = NewListEdit("_valueType");
            _operator = NewListEdit("_operator");
            _parameter1 = new TextEdit { Name = "_parameter1" };
            _parameter2 = new TextEdit { Name = "_parameter2" };

            SuspendLayout();
            AddRow(string.Empty, _eventType);
            AddRow(string.Empty, _title);
            AddRow(string.Empty, _source);
            AddRow("Variable", _variable);
            AddRow(string.Empty, _selectVariable);
            AddRow("Value type", _valueType);
            AddRow("Condition", _operator);
            // The two parameter labels are kept because their caption and visibility change with
            // the operator.
            _parameter1Label = AddRow(string.Empty, _parameter1);
            _parameter2Label = AddRow(string.Empty, _parameter2);
            Controls.Add(_table);
            Name = "OpcClientEventDetailView";
            ResumeLayout(false);

            // Prompt shown while no event type has been chosen.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Binding and unbinding happen in these handlers, when a view model of this type is
            // attached or detached.
            ViewModelType = typeof(OpcClientEventDetailViewModel);
            ViewModelBinding += OpcClientEventDetailView_ViewModelBinding;
            ViewModelUnbinding += OpcClientEventDetailView_ViewModelUnbinding;
        }

        private static ComboBoxEdit NewListEdit(string name)
        {
            var edit = new ComboBoxEdit { Name = name };
            // Typing is disabled, so the value can only be one of the listed items.
            edit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return edit;
        }

        /// <summary>
        /// Appends one auto-sized row. RowCount++ yields the old count as the new row's index:
        /// after three rows it places the caption and editor in row 3 and leaves RowCount at 4.
        /// Returns the caption label so callers can change it later.
        /// </summary>
        private Label AddRow(string caption, Control editor)
        {
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            _table.Controls.Add(label, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
            return label;
        }

        /// <summary>
        /// Clears the list before adding, so calling it again replaces the items rather than adding
        /// duplicates.
        /// </summary>
        private static void Fill(ComboBoxEdit edit, IEnumerable items)
        {
            edit.Properties.Items.Clear();
            foreach (var item in items)
                edit.Properties.Items.Add(item);
        }

        private void OpcClientEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (OpcClientEventDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (EventViewModel)viewModel.ParentViewModel, x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand, BindingOptions.UseAlways);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.BindResourceId(_source.CscIconTextEditButton.IconTextEdit, viewModel, x => x.SourceId);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // A null variable leaves the box with no text.
            ControlBindings.AddActionPropertyBinding(_variable, viewModel, x => x.VariableId,
                (control, variable) => control.Text = variable?.Text);
            ControlBindings.AddCommandBinding(_selectVariable, viewModel.SelectVariableIdCommand);

            // The value type list is filled once, when the view model is bound.
            Fill(_valueType, viewModel.ValueTypes);
            // When the selected item is not a VariableValueTypes, the view model's current
            // ValueType is written back unchanged.
            ControlBindings.AddBinding(_valueType, x => x.EditValue, viewModel, x => x.ValueType,
                x => x, x => x is VariableValueTypes type ? type : viewModel.ValueType);

            // The operator list follows the value type.
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.ValueType,
                (view, type) => Fill(view._operator, viewModel.Operators));
            // If the editor holds something other than a ConditionOperators, for example no
            // selection after the list was refilled, the current Operator is kept.
            ControlBindings.AddBinding(_operator, x => x.EditValue, viewModel, x => x.Operator,
                x => x, x => x is ConditionData.ConditionOperators op ? op : viewModel.Operator);

            BindParameter(viewModel.Parameter1, _parameter1, _parameter1Label);
            BindParameter(viewModel.Parameter2, _parameter2, _parameter2Label);

            // The error manager is registered after the bindings and reads field errors from the
            // view model.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
            // Maps the SourceId property name to the Source caption on the page.
            viewModel.FieldNames["SourceId"] = _source.Caption;
        }

        /// <summary>
        /// A condition value: its text, and its caption and visibility as the operator sets them.
        /// </summary>
        private void BindParameter(BaseProperty parameter, TextEdit edit, Label label)
        {
            ControlBindings.AddBinding(edit, x => x.EditValue, parameter, x => x.Value);
            ControlBindings.AddActionPropertyBinding(label, parameter, x => x.Caption,
                (control, caption) => control.Text = caption);
            // The caption label is shown and hidden together with its editor, so a hidden value
            // leaves no empty caption.
            ControlBindings.AddActionPropertyBinding(edit, parameter, x => x.IsVisible,
                (control, visible) => control.Visible = label.Visible = visible);
        }

        private void OpcClientEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding made in the binding handler, so binding a new view model
            // starts from none.
            ControlBindings.Clear();
        }
    }
}

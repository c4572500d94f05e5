/*
 * Builds a two-column form in code for an event that a Modbus client raises, and binds it to a
 * ModbusClientEventDetailViewModel. The event type and its select command come from the parent
 * EventViewModel, and everything else comes from the detail view model. Two things reshape the
 * form at run time. First, each change of DataModel refills the operator list and shows or hides
 * the size row. Second, each condition parameter's own Caption and IsVisible set its label text
 * and row visibility through BindParameter. Unbinding clears the bindings.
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
    /// Page of an event raised by a Modbus client: type, title and source, the register (data
    /// model, address, size), the condition operator and its one or two values, whose captions and
    /// visibility follow the operator. Bound to a <see cref="ModbusClientEventDetailViewModel"/>.
    /// </summary>
    public class ModbusClientEventDetailView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _eventType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _source;
        private readonly ComboBoxEdit _dataModel;
        private readonly SpinEdit _address;
        /// <summary>
        /// The size and parameter caption labels are kept so those rows can be hidden or renamed
        /// together with their editors.
        /// </summary>
        private readonly Label _sizeLabel;
        private readonly SpinEdit _size;
        private readonly ComboBoxEdit _operator;
        private readonly Label _parameter1Label;
        private readonly TextEdit _parameter1;
        private readonly Label _parameter2Label;
        private readonly TextEdit _parameter2;

        public ModbusClientEventDetailView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _eventType = new CscIconEditBox { Name = "_eventType", Caption = "Event type" };
            _title = new CscTextBox { Name = "_title", Caption = "Title" };
            _source = new CscIconEditBox { Name = "_source", Caption = "Source", IsButtonVisible = true };
            // Source is read-only and changes only through ChangeSourceCommand.
            _source.IconTextEditProperties.ReadOnly = true;
            _dataModel = NewListEdit("_dataModel");
            _address = new SpinEdit { Name = "_address" };
            _address.Properties.IsFloatValue = false;
            // Whole-number addresses from 0 to ushort.MaxValue.
            _address.Properties.MinValue = 0;
            _address.Properties.MaxValue = ushort.MaxValue;
            _size = new SpinEdit { Name = "_size" };
            _size.Properties.IsFloatValue = false;
            // Whole-number sizes from 1 to 4.
            _size.Properties.MinValue = 1;
            _size.Properties.MaxValue = 4;
            _operator = NewListEdit("_operator");
            _parameter1 = new TextEdit { Name = "_parameter1" };
            _parameter2 = new TextEdit { Name = "_parameter2" };

            SuspendLayout();
            // The first three controls carry their own captions, so their label cells stay empty.
            AddRow(string.Empty, _eventType);
            AddRow(string.Empty, _title);
            AddRow(string.Empty, _source);
            AddRow("Data model", _dataModel);
            AddRow("Address", _address);
            _sizeLabel = AddRow("Size", _size);
            AddRow("Condition", _operator);
            // Parameter captions start empty, and BindParameter sets them from the view model.
            _parameter1Label = AddRow(string.Empty, _parameter1);
            _parameter2Label = AddRow(string.Empty, _parameter2);
            Controls.Add(_table);
            Name = "ModbusClientEventDetailView";
            ResumeLayout(false);

            // This prompt shows in the event type editor while no type is set.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ViewModelType = typeof(ModbusClientEventDetailViewModel);
            ViewModelBinding += ModbusClientEventDetailView_ViewModelBinding;
            ViewModelUnbinding += ModbusClientEventDetailView_ViewModelUnbinding;
        }

        private static ComboBoxEdit NewListEdit(string name)
        {
            var edit = new ComboBoxEdit { Name = name };
            edit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return edit;
        }

        /// <summary>
        /// Adds one auto-sized row, caption in column 0 and editor filling column 1, and returns
        /// the caption so a caller can later hide or rename it.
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
        /// Takes a non-generic IEnumerable so any list from the view model can be passed. Old items
        /// are removed first.
        /// </summary>
        private static void Fill(ComboBoxEdit edit, IEnumerable items)
        {
            edit.Properties.Items.Clear();
            foreach (var item in items)
                edit.Properties.Items.Add(item);
        }

        private void ModbusClientEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ModbusClientEventDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (EventViewModel)viewModel.ParentViewModel, x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand, BindingOptions.UseAlways);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.BindResourceId(_source.CscIconTextEditButton.IconTextEdit, viewModel, x => x.SourceId);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // The data models are filled once per binding, while the operators are refilled per
            // data model below.
            Fill(_dataModel, viewModel.DataModels);
            // An edit value that is not a ModbusDataModel, such as null, keeps the current
            // DataModel.
            ControlBindings.AddBinding(_dataModel, x => x.EditValue, viewModel, x => x.DataModel,
                x => x, x => x is ModbusDataModel model ? model : viewModel.DataModel);
            // Decimal spin values are converted back with Convert.ToInt32. The ranges set in the
            // constructor bound what a user can enter, 0 to 65535 for the address and 1 to 4 for
            // the size.
            ControlBindings.AddBinding(_address, x => x.EditValue, viewModel, x => x.Address,
                x => (decimal)x, x => Convert.ToInt32(x));
            ControlBindings.AddBinding(_size, x => x.EditValue, viewModel, x => x.Size,
                x => (decimal)x, x => Convert.ToInt32(x));

            // The operator list and the size's relevance follow the data model.
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.DataModel, (view, model) =>
            {
                // Refilling clears the old items, so only the current Operators list is offered.
                Fill(view._operator, viewModel.Operators);
                // The size editor and its caption are shown or hidden together, for example both
                // hidden when IsSizeApplicable is false.
                view._size.Visible = view._sizeLabel.Visible = viewModel.IsSizeApplicable;
            });
            // An edit value that is not a ConditionOperators value keeps the current Operator.
            ControlBindings.AddBinding(_operator, x => x.EditValue, viewModel, x => x.Operator,
                x => x, x => x is ModbusClientEvent.ConditionOperators op ? op : viewModel.Operator);

            // Both parameters get the same three bindings against their own property objects.
            BindParameter(viewModel.Parameter1, _parameter1, _parameter1Label);
            BindParameter(viewModel.Parameter2, _parameter2, _parameter2Label);

            // Registered after every binding. FieldNames then maps SourceId to the Source caption,
            // so its validation errors use that name.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
            viewModel.FieldNames["SourceId"] = _source.Caption;
        }

        /// <summary>
        /// A condition value: its text, and its caption and visibility as the operator sets them.
        /// </summary>
        private void BindParameter(BaseProperty parameter, TextEdit edit, Label label)
        {
            // Value is bound two ways, while Caption and IsVisible flow only from the property to
            // the controls.
            ControlBindings.AddBinding(edit, x => x.EditValue, parameter, x => x.Value);
            ControlBindings.AddActionPropertyBinding(label, parameter, x => x.Caption,
                (control, caption) => control.Text = caption);
            // The editor and its label share one visibility, so a hidden parameter leaves no stray
            // caption.
            ControlBindings.AddActionPropertyBinding(edit, parameter, x => x.IsVisible,
                (control, visible) => control.Visible = label.Visible = visible);
        }

        private void ModbusClientEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears every binding made in ModbusClientEventDetailView_ViewModelBinding.
            ControlBindings.Clear();
        }
    }
}

/*
 * Builds a two-column form in code, with captions on the left and editors filling the right, and
 * connects it to an OutputEditorViewModel once one is bound. On binding, the mode and idle-state
 * lists are filled, and each editor is bound two ways with converters between the editor's value
 * type and the property's type. Each change of Mode re-runs UpdatePulseEditors, which shows at
 * most one of the three pulse-time editors. HasItem drives the visibility of the whole view. Apply
 * and Cancel run the view model's commands, and unbinding clears every binding.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Editor of the digital output selected in the outputs table: title, enabled, mode, idle
    /// state and, for latching outputs, the pulse time in the form the device supports (whole
    /// number, decimal number or a value from a list), with Apply and Cancel. Shown only while an
    /// output is selected. Bound to an <see cref="OutputEditorViewModel"/>.
    /// </summary>
    public class OutputEditorView : CscXtraView
    {
        /// <summary>
        /// Two columns: the first auto-sizes to the widest caption and the second takes all
        /// remaining width. AddRow appends the rows.
        /// </summary>
        private readonly TableLayoutPanel _table;
        private readonly TextEdit _title;
        private readonly CheckEdit _isEnabled;
        private readonly ComboBoxEdit _mode;
        private readonly ComboBoxEdit _idleState;
        /// <summary>
        /// Caption of the first pulse row, kept so UpdatePulseEditors can hide it when no pulse
        /// editor applies. The decimal and list editors sit in the rows below it with empty
        /// captions.
        /// </summary>
        private readonly Label _pulseTimeLabel;
        /// <summary>
        /// Three editors hold one value: whole numbers, decimal numbers, or a pick from a fixed
        /// list. Each has its own row.
        /// </summary>
        private readonly SpinEdit _pulseTime;
        private readonly SpinEdit _pulseTimeFloat;
        private readonly ComboBoxEdit _pulseTimes;
        private readonly SimpleButton _apply;
        private readonly SimpleButton _cancel;

        public OutputEditorView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _title = new TextEdit { Name = "_title" };
            _isEnabled = new CheckEdit { Name = "_isEnabled", Text = "Enabled" };
            _mode = NewListEdit("_mode");
            _idleState = NewListEdit("_idleState");
            _pulseTime = new SpinEdit { Name = "_pulseTime" };
            // Whole numbers from 0 to int.MaxValue, so the Convert.ToInt32 back-conversion in the
            // binding never receives a value beyond int range.
            _pulseTime.Properties.IsFloatValue = false;
            _pulseTime.Properties.MinValue = 0;
            _pulseTime.Properties.MaxValue = int.MaxValue;
            // Its minimum and maximum come from the view model in UpdatePulseEditors, not from
            // here.
            _pulseTimeFloat = new SpinEdit { Name = "_pulseTimeFloat" };
            _pulseTimes = NewListEdit("_pulseTimes");
            _apply = new SimpleButton { Name = "_apply", Text = "Apply" };
            _cancel = new SimpleButton { Name = "_cancel", Text = "Cancel" };

            // Layout is suspended while the rows are added, then resumed once at the end.
            SuspendLayout();
            AddRow("Title", _title);
            // Empty caption, because the check box shows its own text.
            AddRow(string.Empty, _isEnabled);
            AddRow("Mode", _mode);
            AddRow("Idle state", _idleState);
            // Of all the caption labels, only this one is kept.
            _pulseTimeLabel = AddRow("Pulse time", _pulseTime);
            AddRow(string.Empty, _pulseTimeFloat);
            AddRow(string.Empty, _pulseTimes);
            // With right-to-left flow and Cancel added first, Cancel sits at the right edge and
            // Apply to its left.
            var buttons = new FlowLayoutPanel { Name = "_buttons", AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_apply);
            AddRow(string.Empty, buttons);
            Controls.Add(_table);
            Name = "OutputEditorView";
            ResumeLayout(false);

            // All bindings are made in the binding handler, and the unbinding handler clears them.
            ViewModelType = typeof(OutputEditorViewModel);
            ViewModelBinding += OutputEditorView_ViewModelBinding;
            ViewModelUnbinding += OutputEditorView_ViewModelUnbinding;

            // Taking the focus off the current editor commits its value before Apply runs.
            _apply.Click += (s, e) => ActiveControl = null;
        }

        /// <summary>
        /// Drop-down with typing disabled, so the user can only pick one of the filled items.
        /// </summary>
        private static ComboBoxEdit NewListEdit(string name)
        {
            var edit = new ComboBoxEdit { Name = name };
            edit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return edit;
        }

        /// <summary>
        /// Appends one auto-sized row: the caption anchored left in column 0 and the editor docked
        /// to fill column 1. RowCount++ yields the old count, so the first call fills row 0, the
        /// second row 1, and so on. Returns the caption label.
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
        /// Replaces all items with the given sequence. An empty sequence leaves the list empty.
        /// </summary>
        private static void Fill<T>(ComboBoxEdit edit, System.Collections.Generic.IEnumerable<T> items)
        {
            edit.Properties.Items.Clear();
            foreach (var item in items)
                edit.Properties.Items.Add(item);
        }

        /// <summary>
        /// Shows the one pulse editor the device supports for the current mode, none for
        /// non-latching outputs.
        /// </summary>
        private void UpdatePulseEditors(OutputEditorViewModel viewModel)
        {
            // Example: with DelayMode Float, only _pulseTimeFloat and the caption show. With None,
            // all four are hidden.
            var mode = viewModel.DelayMode;
            _pulseTime.Visible = mode == OutputEditorViewModel.PulseDelayMode.Int;
            _pulseTimeFloat.Visible = mode == OutputEditorViewModel.PulseDelayMode.Float;
            _pulseTimes.Visible = mode == OutputEditorViewModel.PulseDelayMode.List;
            _pulseTimeLabel.Visible = mode != OutputEditorViewModel.PulseDelayMode.None;
            // The range and the list are refreshed on every call, even while their editor is
            // hidden, so a later mode switch finds them current.
            _pulseTimeFloat.Properties.MinValue = (decimal)viewModel.PulseTimeFloatMin;
            _pulseTimeFloat.Properties.MaxValue = (decimal)viewModel.PulseTimeFloatMax;
            Fill(_pulseTimes, viewModel.PulseTimes);
        }

        private void OutputEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a view model of another type is bound.
            var viewModel = (OutputEditorViewModel)ViewModel;

            // Filled before any binding is added, so the first value pushed to each editor already
            // has its items present.
            Fill(_mode, viewModel.Modes);
            Fill(_idleState, viewModel.IdleStates);

            // x as string turns a null or non-string edit value into null.
            ControlBindings.AddBinding(_title, x => x.EditValue, viewModel, x => x.Title,
                x => x, x => x as string);
            ControlBindings.AddBinding(_isEnabled, x => x.Checked, viewModel, x => x.IsEnabled);
            // If the editor holds anything other than the enum, such as null, the back-converter
            // keeps the current view model value.
            ControlBindings.AddBinding(_mode, x => x.EditValue, viewModel, x => x.Mode,
                x => x, x => x is CentralServer.DeviceDigitalOutput.Modes mode ? mode : viewModel.Mode);
            ControlBindings.AddBinding(_idleState, x => x.EditValue, viewModel, x => x.IdleState,
                x => x, x => x is IdleState state ? state : viewModel.IdleState);
            // SpinEdit holds decimal. Convert.ToInt32 rounds a fractional decimal to the nearest
            // whole number, and 250 round-trips unchanged.
            ControlBindings.AddBinding(_pulseTime, x => x.EditValue, viewModel, x => x.PulseTime,
                x => (decimal)x, x => Convert.ToInt32(x));
            ControlBindings.AddBinding(_pulseTimeFloat, x => x.EditValue, viewModel, x => x.PulseTimeFloat,
                x => (decimal)x, x => Convert.ToSingle(x));
            // Writes the same PulseTimeFloat as the decimal editor, so whichever editor is visible
            // sets the value. An item that is not a float leaves the value unchanged.
            ControlBindings.AddBinding(_pulseTimes, x => x.EditValue, viewModel, x => x.PulseTimeFloat,
                x => x, x => x is float time ? time : viewModel.PulseTimeFloat);
            // UpdatePulseEditors reads DelayMode, PulseTimeFloatMin, PulseTimeFloatMax and
            // PulseTimes from the view model.
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.Mode,
                (view, mode) => view.UpdatePulseEditors(viewModel));
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.HasItem,
                (view, hasItem) => view.Visible = hasItem);
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
        }

        private void OutputEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears the bindings made in OutputEditorView_ViewModelBinding. The filled list items
            // stay until the next binding refills them.
            ControlBindings.Clear();
        }
    }
}

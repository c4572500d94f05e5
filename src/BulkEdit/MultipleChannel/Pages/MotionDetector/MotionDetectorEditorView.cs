/*
 * A bulk editor for the motion detector settings of the selected channels. The constructor lays
 * out one column of editors and hooks binding and unbinding. On binding, the mode list is filled
 * first and then every editor is bound to a MotionDetectorEditorViewModel property. Number boxes
 * convert their text through ParseInt. On unbinding, all bindings are cleared, and the Apply click
 * removes focus from the active editor before the apply command runs.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector
{
    /// <summary>
    /// Edits the motion detector settings of the channels selected in the grid: the detection
    /// mode, its sensitivities (for modes that use them), the minimal frame interval and the
    /// low-resolution stream switch. Apply writes them, Cancel reloads them.
    /// </summary>
    public class MotionDetectorEditorView : CscXtraView
    {
        private CscTableLayoutPanel _table;
        /// <summary>
        /// Drop-down for the detection mode, filled from the view model's UpdateModes.
        /// </summary>
        private CscLookupEditBox _updateMode;
        private CscTextBox _sensitivity;
        private CscTextBox _sensitivity2;
        private CscTextBox _minimalFrameInterval;
        private CscCheckBox _useLowResolutionStream;
        private CscFlowLayoutPanel _buttons;
        private CscLabel _countLabel;
        private CscSimpleButton _applyButton;
        private CscSimpleButton _cancelButton;

        public MotionDetectorEditorView()
        {
            InitializeComponent();

            ViewModelType = typeof(MotionDetectorEditorViewModel);
            ViewModelBinding += MotionDetectorEditorView_ViewModelBinding;
            ViewModelUnbinding += MotionDetectorEditorView_ViewModelUnbinding;

            // Taking the focus off the current editor commits its pending value before the apply
            // command runs.
            _applyButton.Click += (s, e) => ActiveControl = null;
        }

        private void MotionDetectorEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MotionDetectorEditorViewModel)ViewModel;

            // The entries are offered before the value is bound, so the bound value finds its entry.
            _updateMode.LookUpEditProperties.BindLookupEditSource(viewModel.UpdateModes);
            ControlBindings.AddBinding(_updateMode.LookUpEdit, x => x.EditValue, viewModel, x => x.UpdateMode,
                x => x, x => x as MotionDetectorUpdateMode?);
            ControlBindings.BindIsChanged(_updateMode.LookUpEdit, viewModel, x => x.UpdateMode);

            // Sensitivity, second sensitivity and minimal frame interval all go through ParseInt,
            // so each behaves the same on bad input.
            ControlBindings.AddBinding(_sensitivity.TextEdit, x => x.EditValue, viewModel, x => x.MdSensitivity,
                x => x, ParseInt);
            ControlBindings.BindIsChanged(_sensitivity.TextEdit, viewModel, x => x.MdSensitivity);
            ControlBindings.AddBinding(_sensitivity2.TextEdit, x => x.EditValue, viewModel, x => x.MdSensitivity2,
                x => x, ParseInt);
            ControlBindings.BindIsChanged(_sensitivity2.TextEdit, viewModel, x => x.MdSensitivity2);
            // The two sensitivity boxes are shown or hidden together by IsSensitivityApplicable
            // and stay bound while hidden.
            ControlBindings.AddOneWayBinding(_sensitivity, x => x.Visible, viewModel, x => x.IsSensitivityApplicable);
            ControlBindings.AddOneWayBinding(_sensitivity2, x => x.Visible, viewModel, x => x.IsSensitivityApplicable);

            ControlBindings.AddBinding(_minimalFrameInterval.TextEdit, x => x.EditValue, viewModel, x => x.MdMinimalFrameInterval,
                x => x, ParseInt);
            ControlBindings.BindIsChanged(_minimalFrameInterval.TextEdit, viewModel, x => x.MdMinimalFrameInterval);

            // This box allows the grayed state. A non-bool edit value becomes null.
            ControlBindings.AddBinding(_useLowResolutionStream.CheckEdit, x => x.EditValue, viewModel, x => x.MdUseLowResolutionStream,
                x => x, x => x as bool?);

            ControlBindings.AddCommandBinding(_applyButton, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand);
            ControlBindings.AddOneWayBinding(_countLabel, x => x.Text, viewModel, x => x.ItemCount, x => $"{x} items");
            ControlBindings.AddOneWayBinding(this, x => x.Enabled, viewModel, x => x.IsEnabled);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void MotionDetectorEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding, so nothing stays attached to the previous view model.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Convert.ToString turns a null value into "", so empty boxes give null, as do "abc" and
        /// "99999999999", which overflows int; "15" gives 15.
        /// </summary>
        private static int? ParseInt(object value)
        {
            return int.TryParse(Convert.ToString(value), out var number) ? number : (int?)null;
        }

        /// <summary>
        /// The rows array sets the display order, from the mode at the top down to the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            _table = new CscTableLayoutPanel();
            _updateMode = new CscLookupEditBox();
            _sensitivity = NewTextBox("_sensitivity", "Sensitivity");
            _sensitivity2 = NewTextBox("_sensitivity2", "Sensitivity 2");
            _minimalFrameInterval = NewTextBox("_minimalFrameInterval", "Minimal frame interval");
            _useLowResolutionStream = new CscCheckBox();
            _buttons = new CscFlowLayoutPanel();
            _countLabel = new CscLabel();
            _applyButton = new CscSimpleButton();
            _cancelButton = new CscSimpleButton();
            _table.SuspendLayout();
            _buttons.SuspendLayout();
            SuspendLayout();

            _updateMode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _updateMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            _updateMode.Caption = "Mode";
            _updateMode.Name = "_updateMode";

            _useLowResolutionStream.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _useLowResolutionStream.Caption = "Use low resolution stream";
            _useLowResolutionStream.CheckEditProperties.AllowGrayed = true;
            _useLowResolutionStream.Name = "_useLowResolutionStream";

            _countLabel.Name = "_countLabel";
            _countLabel.AutoSize = true;
            _applyButton.Name = "_applyButton";
            _applyButton.Text = "Apply";
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Text = "Cancel";
            _buttons.AutoSize = true;
            _buttons.Controls.Add(_applyButton);
            _buttons.Controls.Add(_cancelButton);
            _buttons.Controls.Add(_countLabel);
            _buttons.Name = "_buttons";

            var rows = new Control[] { _updateMode, _sensitivity, _sensitivity2, _minimalFrameInterval, _useLowResolutionStream, _buttons };
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.RowCount = rows.Length;
            for (var i = 0; i < rows.Length; i++)
            {
                _table.Controls.Add(rows[i], 0, i);
            }
            _table.Dock = DockStyle.Top;
            _table.AutoSize = true;
            _table.Name = "_table";

            Controls.Add(_table);
            Name = "MotionDetectorEditorView";
            Size = new System.Drawing.Size(431, 300);
            _buttons.ResumeLayout(false);
            _buttons.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
        }

        private static CscTextBox NewTextBox(string name, string caption)
        {
            return new CscTextBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                EditMaximumSize = new System.Drawing.Size(380, 0),
                Caption = caption,
                Name = name
            };
        }
    }
}

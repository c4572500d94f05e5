/*
 * Hosts a dialog page for editing a pause-timer rule's delay, execution interval and pause mode.
 * The constructor builds the control tree and creates its own view model. On load, the pause-mode
 * list is filled from a global lookup, and then the editors are bound to the view model. The
 * bindings cover the OK and Cancel commands, two-way values, edit masks derived from the view
 * model's maximums, enabling the pause mode only for a nonzero delay, and error display.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class PauseTimerView : DialogControlBase, IDialogView
    {
        private IContainer components = null;

        public PauseTimerView()
        {
            InitializeComponent();

            ViewModel = new PauseTimerViewModel();                        		
        }

        public PauseTimerViewModel ViewModel { get; }

        object IView.ViewModel
        {
            // Assignments are ignored, so the view model created in the constructor stays for the
            // control's lifetime.
            set { }
            get { return ViewModel; }
        }

        IDialogViewModel IDialogView.DialogViewModel { get { return ViewModel; } }
        /// <summary>
        /// Returns null for both buttons; OK and Cancel are instead wired to view-model commands in
        /// BindViewModel.
        /// </summary>
        IButtonControl IDialogView.AcceptButton { get { return null; } }
        IButtonControl IDialogView.CancelButton { get { return null; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The lookup items are set before BindViewModel, so the pause-mode binding runs
            // against the filled list.
            this._pauseMode.SetData(
                Garvanex.Shell.Globals.Lookups.EventActionRulePauseModes);

            this.BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = ViewModel;

            // OK Button
            ControlBindings.AddCommandBinding(
                _okButton,
                viewModel.OkCommand);

            // Cancel Button
            ControlBindings.AddCommandBinding(
                _cancelButton,
                viewModel.CancelCommand);

            // The delay mask follows UiMaxDelay. Below 1 day it is HH:mm:ss. Below 10 days, for
            // example 5 days, it is a one-digit day, the quoted day abbreviation, then HH:mm:ss.
            // From 10 days, for example 20 days, the day part has two digits.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding
                    (_delay.Properties.Mask, x => x.EditMask,
                    viewModel, model => model.UiMaxDelay,
                    x => x < TimeSpan.FromDays(1) ? "HH:mm:ss" :
                        x < TimeSpan.FromDays(10) ? "d\"" + FormatterCollection.TimeSpanFormatDayAbbreviation + "\"HH:mm:ss" :
                        "dd\"" + FormatterCollection.TimeSpanFormatDayAbbreviation + "\"HH:mm:ss");

            // Same mask rule as the delay, driven by UiMaxExecutionInterval.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding
                    (_executionInterval.Properties.Mask, x => x.EditMask,
                     viewModel, model => model.UiMaxExecutionInterval,
                     x => x < TimeSpan.FromDays(1) ? "HH:mm:ss" :
                        x < TimeSpan.FromDays(10) ? "d\"" + FormatterCollection.TimeSpanFormatDayAbbreviation + "\"HH:mm:ss" :
                        "dd\"" + FormatterCollection.TimeSpanFormatDayAbbreviation + "\"HH:mm:ss");

            ControlBindings.AddBinding(_delay,
                x => x.EditValue,
                viewModel, model => model.Delay);

            ControlBindings.AddBinding(_executionInterval,
                x => x.EditValue,
                viewModel, model => model.ExecutionInterval);

            ControlBindings.AddBinding(_pauseMode,
                x => x.SelectedValue,
                viewModel, model => model.PauseMode);

            // A delay of exactly 00:00:00 disables both the pause-mode list and its wrapper, while
            // any other delay, such as 00:00:05, enables them.
            ControlBindings.AddActionPropertyBinding(this, ViewModel, model => model.Delay, (view, delay) =>
            {
                var isEnabled = delay != TimeSpan.Zero;
                _pauseMode.Enabled = isEnabled;
                _pauseModeWrapper.Enabled = isEnabled;
            });

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel});
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            // Only Delay gets a display name, taken from its wrapper's caption.
            ViewModel.FieldNames[nameof(PauseTimerViewModel.Delay)] = _delayWrapper.Caption;
        }
        
        #region - Component Designer generated code -

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and applies localized resources. Both time editors allow up to 99
        /// days, which fits the two-digit day mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PauseTimerView));
            Garvanex.Controls.UserControls.RadioListItem radioListItem1 = new Garvanex.Controls.UserControls.RadioListItem();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._delayWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._delay = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._executionIntervalWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._executionInterval = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._pauseModeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._pauseMode = new Garvanex.Controls.UserControls.CscRadioList();
            this._delayModeDescription = new Garvanex.Controls.Controls.CscLabel();
            this._cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.Panel.SuspendLayout();
            this._delayWrapper.Panel.SuspendLayout();
            this._delayWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._delay.Properties)).BeginInit();
            this._executionIntervalWrapper.Panel.SuspendLayout();
            this._executionIntervalWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._executionInterval.Properties)).BeginInit();
            this._pauseModeWrapper.Panel.SuspendLayout();
            this._pauseModeWrapper.SuspendLayout();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._scrollable);
            this.Panel.Controls.Add(this._header);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Dialog;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _delayWrapper
            // 
            resources.ApplyResources(this._delayWrapper, "_delayWrapper");
            this._delayWrapper.Name = "_delayWrapper";
            // 
            // _delayWrapper.Panel
            // 
            resources.ApplyResources(this._delayWrapper.Panel, "_delayWrapper.Panel");
            this._delayWrapper.Panel.Controls.Add(this._delay);
            this._delayWrapper.Panel.Name = "Panel";
            this._delayWrapper.PanelDockStyle = null;
            // 
            // _delay
            // 
            this._delay.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TimeSpanEdit;
            this._delay.CscControlProperties.UiStyleConrtollerStyle = Style.Editor;
            resources.ApplyResources(this._delay, "_delay");
            this._delay.Name = "_delay";
            this._delay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._delay.Properties.Mask.EditMask = resources.GetString("_delay.Properties.Mask.EditMask");
            this._delay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_delay.Properties.Mask.UseMaskAsDisplayFormat")));
            this._delay.Properties.MaxDays = 99;
            this._delay.Properties.ValidateImmediately = true;
            // 
            // _executionIntervalWrapper
            // 
            resources.ApplyResources(this._executionIntervalWrapper, "_executionIntervalWrapper");
            this._executionIntervalWrapper.Name = "_executionIntervalWrapper";
            // 
            // _executionIntervalWrapper.Panel
            // 
            resources.ApplyResources(this._executionIntervalWrapper.Panel, "_executionIntervalWrapper.Panel");
            this._executionIntervalWrapper.Panel.Controls.Add(this._executionInterval);
            this._executionIntervalWrapper.Panel.Name = "Panel";
            this._executionIntervalWrapper.PanelDockStyle = null;
            // 
            // _executionInterval
            // 
            this._executionInterval.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TimeSpanEdit;
            this._executionInterval.CscControlProperties.UiStyleConrtollerStyle = Style.Editor;
            resources.ApplyResources(this._executionInterval, "_executionInterval");
            this._executionInterval.Name = "_executionInterval";
            this._executionInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._executionInterval.Properties.Mask.EditMask = resources.GetString("_executionInterval.Properties.Mask.EditMask");
            this._executionInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_executionInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this._executionInterval.Properties.MaxDays = 99;
            this._executionInterval.Properties.ValidateImmediately = true;
            // 
            // _pauseModeWrapper
            // 
            resources.ApplyResources(this._pauseModeWrapper, "_pauseModeWrapper");
            this._pauseModeWrapper.IsDescriptionVisible = false;
            this._pauseModeWrapper.Name = "_pauseModeWrapper";
            // 
            // _pauseModeWrapper.Panel
            // 
            resources.ApplyResources(this._pauseModeWrapper.Panel, "_pauseModeWrapper.Panel");
            this._pauseModeWrapper.Panel.Controls.Add(this._pauseMode);
            this._pauseModeWrapper.Panel.Controls.Add(this._delayModeDescription);
            this._pauseModeWrapper.Panel.Name = "Panel";
            this._pauseModeWrapper.PanelDockStyle = null;
            // 
            // _pauseMode
            // 
            resources.ApplyResources(this._pauseMode, "_pauseMode");
            radioListItem1.Description = "Item 1 Description";
            radioListItem1.Key = 1;
            radioListItem1.Text = "Item 1";
            this._pauseMode.Items.Add(radioListItem1);
            this._pauseMode.Name = "_pauseMode";
            this._pauseMode.SelectedValue = 1;
            // 
            // _delayModeDescription
            // 
            this._delayModeDescription.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._delayModeDescription.CscControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._delayModeDescription, "_delayModeDescription");
            this._delayModeDescription.Name = "_delayModeDescription";
            // 
            // _cscTableLayoutPanel1
            // 
            resources.ApplyResources(this._cscTableLayoutPanel1, "_cscTableLayoutPanel1");
            this._cscTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this._cscTableLayoutPanel1.LineWidth = 0F;
            this._cscTableLayoutPanel1.Name = "_cscTableLayoutPanel1";
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._pauseModeWrapper, 0, 1);
            this._table.Controls.Add(this._executionIntervalWrapper, 0, 5);
            this._table.Controls.Add(this._delayWrapper, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // PauseTimerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PauseTimerView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._delayWrapper.Panel.ResumeLayout(false);
            this._delayWrapper.ResumeLayout(false);
            this._delayWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._delay.Properties)).EndInit();
            this._executionIntervalWrapper.Panel.ResumeLayout(false);
            this._executionIntervalWrapper.ResumeLayout(false);
            this._executionIntervalWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._executionInterval.Properties)).EndInit();
            this._pauseModeWrapper.Panel.ResumeLayout(false);
            this._pauseModeWrapper.Panel.PerformLayout();
            this._pauseModeWrapper.ResumeLayout(false);
            this._pauseModeWrapper.PerformLayout();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _cscTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        /// <summary>
        /// Its Enabled state follows the delay, together with the pause-mode list inside it.
        /// </summary>
        private Garvanex.Controls.UserControls.CscWrapper _pauseModeWrapper;
        private Garvanex.Controls.UserControls.CscRadioList _pauseMode;
        private Garvanex.Controls.UserControls.CscWrapper _executionIntervalWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _executionInterval;
        private Garvanex.Controls.UserControls.CscWrapper _delayWrapper;
        /// <summary>
        /// Its mask set here is replaced at load by the UiMaxDelay binding.
        /// </summary>
        private Garvanex.Controls.Controls.CscTimeSpanEdit _delay;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscLabel _delayModeDescription;
    }
}

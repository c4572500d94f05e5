using System;
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.ChannelSettings
{
    public class ChannelsView : Garvanex.Controls.Controls.CscXtraUserControl, IView
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _cscTableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscLine _line1;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _cancelButton;
        private Garvanex.Controls.Controls.CscSimpleButton _applyButton;
        private Garvanex.Controls.UserControls.CscTextBox _channelName;
        private Garvanex.Controls.UserControls.CscIconEditBox _recordingSettings;

        public ChannelsView()
        {
            this.InitializeComponent();

            var viewBackColor = Color.FromArgb(213, 234, 235);
            this._channelName.TextEdit.Properties.Appearance.BackColor = viewBackColor;
            this._recordingSettings.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = viewBackColor;
        }

        public ChannelsView(ChannelsViewModel viewModel) : this()
        {
            this.ViewModel = viewModel;
        }

        public ChannelsViewModel ViewModel { get; private set; }

        object IView.ViewModel
        {
            get { return this.ViewModel; }
            set { }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            this.BindViewModel();
        }

        private void BindViewModel()
        {
            this.ControlBindings.AddCommandBinding(this._applyButton, this.ViewModel.ApplyCommand);
            this.ControlBindings.AddCommandBinding(this._cancelButton, this.ViewModel.CancelCommand);
            this.ControlBindings.AddBinding(this._channelName.TextEdit, x => x.EditValue, this.ViewModel, x => x.ChannelName);
            this.ControlBindings.AddBinding(this._recordingSettings.CscIconTextEditButton.IconTextEdit, x => x.EditValue, this.ViewModel, x => x.RecordingConfigName);
            this.ControlBindings.AddBinding(this._recordingSettings.CscIconTextEditButton.IconTextEdit, x => x.Image, this.ViewModel, x => x.RecordingConfigImage);
            this.ControlBindings.AddCommandBinding(this._recordingSettings.CscIconTextEditButton.SimpleButton, this.ViewModel.ChangeRecordingConfigCommand);

            this.ControlBindings.AddActionBinding(this._channelName.TextEdit, this.ViewModel.ChannelNameProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._recordingSettings.CscIconTextEditButton.IconTextEdit, this.ViewModel.RecordingConfigProperty, x => x.IsChanged, this.PropertyUpdated);

            this.ControlBindings.AddOneWayBinding(this._channelName, x => x.Enabled, this.ViewModel, x => x.IsMultiple, x => !x);
        }

        private void PropertyUpdated(DevExpress.XtraEditors.BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;

            e.Properties.NullText = p.IsValue
                                        ? string.Empty
                                        : Garvanex.Shell.Properties.Resources
                                              .ChannelsView_NullText_Empty;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelsView));
            this._cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._channelName = new Garvanex.Controls.UserControls.CscTextBox();
            this._recordingSettings = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._applyButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._line1 = new Garvanex.Controls.UserControls.CscLine();
            this._cscTableLayoutPanel1.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cscTableLayoutPanel1
            // 
            resources.ApplyResources(this._cscTableLayoutPanel1, "_cscTableLayoutPanel1");
            this._cscTableLayoutPanel1.Controls.Add(this._scrollable, 0, 0);
            this._cscTableLayoutPanel1.Controls.Add(this._commandFlowLayout, 0, 2);
            this._cscTableLayoutPanel1.Controls.Add(this._line1, 0, 1);
            this._cscTableLayoutPanel1.Name = "_cscTableLayoutPanel1";
            // 
            // _scrollable
            // 
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._channelName, 0, 0);
            this._innerTableLayout.Controls.Add(this._recordingSettings, 0, 1);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _channelName
            // 
            resources.ApplyResources(this._channelName, "_channelName");
            this._channelName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._channelName.Name = "_channelName";
            // 
            // _recordingSettings
            // 
            resources.ApplyResources(this._recordingSettings, "_recordingSettings");
            this._recordingSettings.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingSettings.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingSettings.IsButtonVisible = true;
            this._recordingSettings.Name = "_recordingSettings";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentCanvasStyle;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AlwaysActiveButtonStyle;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AlwaysActiveButtonStyle;
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // ChannelsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cscTableLayoutPanel1);
            this.Name = "ChannelsView";
            this._cscTableLayoutPanel1.ResumeLayout(false);
            this._cscTableLayoutPanel1.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings
{
    partial class ChannelsView
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _cscTableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscLine _line1;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _cancelButton;
        private Garvanex.Controls.Controls.CscSimpleButton _applyButton;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.UserControls.CscTextBox _channelName;
        private Garvanex.Controls.UserControls.CscIconEditBox _recordingSettings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

            resources.ApplyResources(this._cscTableLayoutPanel1, "_cscTableLayoutPanel1");
            this._cscTableLayoutPanel1.Controls.Add(this._scrollable, 0, 0);
            this._cscTableLayoutPanel1.Controls.Add(this._commandFlowLayout, 0, 2);
            this._cscTableLayoutPanel1.Controls.Add(this._line1, 0, 1);
            this._cscTableLayoutPanel1.Name = "_cscTableLayoutPanel1";

            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;

            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._channelName, 0, 0);
            this._innerTableLayout.Controls.Add(this._recordingSettings, 0, 1);
            this._innerTableLayout.Name = "_innerTableLayout";

            resources.ApplyResources(this._channelName, "_channelName");
            this._channelName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._channelName.Name = "_channelName";

            resources.ApplyResources(this._recordingSettings, "_recordingSettings");
            this._recordingSettings.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingSettings.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingSettings.IsButtonVisible = true;
            this._recordingSettings.Name = "_recordingSettings";

            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";

            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;

            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;

            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;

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

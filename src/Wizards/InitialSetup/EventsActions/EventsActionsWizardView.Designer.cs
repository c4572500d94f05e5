namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
    partial class EventsActionsWizardView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsActionsWizardView));
            this._footer = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._contents = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexTableLayoutPanel3 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._motionDetectionHeader = new Garvanex.Controls.BaseUserControls.DetailedLabel();
            this._motionDetectionGenerateWarning = new Garvanex.Controls.Controls.CscCheckEdit();
            this.garvanexTableLayoutPanel2 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._archiveRecordingErrorEmailAction = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._archiveRecordingErrorHeader = new Garvanex.Controls.BaseUserControls.DetailedLabel();
            this._archiveRecordingErrorEmail = new Garvanex.Controls.Controls.CscCheckEdit();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._videoLostEmailAction = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._videoLostHeader = new Garvanex.Controls.BaseUserControls.DetailedLabel();
            this._videoLostEmailNotification = new Garvanex.Controls.Controls.CscCheckEdit();
            this._videoLostGenerateWarning = new Garvanex.Controls.Controls.CscCheckEdit();
            this.garvanexTableLayoutPanel4 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._labelRunConfigurator = new Garvanex.Controls.Controls.CscLabel();
            this._runConfigurator = new Garvanex.Controls.Controls.CscSimpleButton();
            this._footer.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._contents.SuspendLayout();
            this.garvanexTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._motionDetectionGenerateWarning.Properties)).BeginInit();
            this.garvanexTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._archiveRecordingErrorEmail.Properties)).BeginInit();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoLostEmailNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._videoLostGenerateWarning.Properties)).BeginInit();
            this.garvanexTableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Controls.Add(this._commandFlowLayout, 1, 1);
            this._footer.Controls.Add(this.garvanexLine1, 0, 0);
            this._footer.Name = "_footer";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogCommandPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this._footer.SetColumnSpan(this.garvanexLine1, 2);
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.EventsActionsWizard;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // _scrollable
            // 
            this._scrollable.Panel.Controls.Add(this._contents);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _contents
            // 
            resources.ApplyResources(this._contents, "_contents");
            this._contents.Controls.Add(this.garvanexTableLayoutPanel3, 0, 2);
            this._contents.Controls.Add(this.garvanexTableLayoutPanel2, 0, 1);
            this._contents.Controls.Add(this.garvanexTableLayoutPanel1, 0, 0);
            this._contents.Controls.Add(this.garvanexTableLayoutPanel4, 0, 3);
            this._contents.Name = "_contents";
            // 
            // garvanexTableLayoutPanel3
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel3, "garvanexTableLayoutPanel3");
            this.garvanexTableLayoutPanel3.Controls.Add(this._motionDetectionHeader, 0, 0);
            this.garvanexTableLayoutPanel3.Controls.Add(this._motionDetectionGenerateWarning, 0, 1);
            this.garvanexTableLayoutPanel3.Name = "garvanexTableLayoutPanel3";
            // 
            // _motionDetectionHeader
            // 
            resources.ApplyResources(this._motionDetectionHeader, "_motionDetectionHeader");
            this._motionDetectionHeader.Name = "_motionDetectionHeader";
            this._motionDetectionHeader.TabStop = false;
            // 
            // _motionDetectionGenerateWarning
            // 
            this._motionDetectionGenerateWarning.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._motionDetectionGenerateWarning.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._motionDetectionGenerateWarning, "_motionDetectionGenerateWarning");
            this._motionDetectionGenerateWarning.Name = "_motionDetectionGenerateWarning";
            this._motionDetectionGenerateWarning.Properties.Appearance.Options.UseTextOptions = true;
            this._motionDetectionGenerateWarning.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._motionDetectionGenerateWarning.Properties.Caption = resources.GetString("_motionDetectionGenerateWarning.Properties.Caption");
            // 
            // garvanexTableLayoutPanel2
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel2, "garvanexTableLayoutPanel2");
            this.garvanexTableLayoutPanel2.Controls.Add(this._archiveRecordingErrorEmailAction, 0, 2);
            this.garvanexTableLayoutPanel2.Controls.Add(this._archiveRecordingErrorHeader, 0, 0);
            this.garvanexTableLayoutPanel2.Controls.Add(this._archiveRecordingErrorEmail, 0, 1);
            this.garvanexTableLayoutPanel2.Name = "garvanexTableLayoutPanel2";
            // 
            // _archiveRecordingErrorEmailAction
            // 
            resources.ApplyResources(this._archiveRecordingErrorEmailAction, "_archiveRecordingErrorEmailAction");
            this._archiveRecordingErrorEmailAction.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._archiveRecordingErrorEmailAction.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._archiveRecordingErrorEmailAction.IsButtonVisible = true;
            this._archiveRecordingErrorEmailAction.IsCaptionVisible = false;
            this._archiveRecordingErrorEmailAction.Name = "_archiveRecordingErrorEmailAction";
            // 
            // _archiveRecordingErrorHeader
            // 
            resources.ApplyResources(this._archiveRecordingErrorHeader, "_archiveRecordingErrorHeader");
            this._archiveRecordingErrorHeader.Name = "_archiveRecordingErrorHeader";
            this._archiveRecordingErrorHeader.TabStop = false;
            // 
            // _archiveRecordingErrorEmail
            // 
            this._archiveRecordingErrorEmail.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._archiveRecordingErrorEmail.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._archiveRecordingErrorEmail, "_archiveRecordingErrorEmail");
            this._archiveRecordingErrorEmail.Name = "_archiveRecordingErrorEmail";
            this._archiveRecordingErrorEmail.Properties.AutoHeight = ((bool)(resources.GetObject("_archiveRecordingErrorEmail.Properties.AutoHeight")));
            this._archiveRecordingErrorEmail.Properties.AutoWidth = true;
            this._archiveRecordingErrorEmail.Properties.Caption = resources.GetString("_archiveRecordingErrorEmail.Properties.Caption");
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._videoLostEmailAction, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._videoLostHeader, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._videoLostEmailNotification, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._videoLostGenerateWarning, 0, 3);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _videoLostEmailAction
            // 
            resources.ApplyResources(this._videoLostEmailAction, "_videoLostEmailAction");
            this._videoLostEmailAction.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._videoLostEmailAction.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._videoLostEmailAction.IsButtonVisible = true;
            this._videoLostEmailAction.IsCaptionVisible = false;
            this._videoLostEmailAction.Name = "_videoLostEmailAction";
            // 
            // _videoLostHeader
            // 
            resources.ApplyResources(this._videoLostHeader, "_videoLostHeader");
            this._videoLostHeader.Name = "_videoLostHeader";
            this._videoLostHeader.TabStop = false;
            // 
            // _videoLostEmailNotification
            // 
            this._videoLostEmailNotification.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._videoLostEmailNotification.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._videoLostEmailNotification, "_videoLostEmailNotification");
            this._videoLostEmailNotification.Name = "_videoLostEmailNotification";
            this._videoLostEmailNotification.Properties.AutoHeight = ((bool)(resources.GetObject("_videoLostEmailNotification.Properties.AutoHeight")));
            this._videoLostEmailNotification.Properties.AutoWidth = true;
            this._videoLostEmailNotification.Properties.Caption = resources.GetString("_videoLostEmailNotification.Properties.Caption");
            // 
            // _videoLostGenerateWarning
            // 
            this._videoLostGenerateWarning.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._videoLostGenerateWarning.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._videoLostGenerateWarning, "_videoLostGenerateWarning");
            this._videoLostGenerateWarning.Name = "_videoLostGenerateWarning";
            this._videoLostGenerateWarning.Properties.Appearance.Options.UseTextOptions = true;
            this._videoLostGenerateWarning.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._videoLostGenerateWarning.Properties.Caption = resources.GetString("_videoLostGenerateWarning.Properties.Caption");
            this._videoLostGenerateWarning.Properties.GlyphVAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("_videoLostGenerateWarning.Properties.GlyphVAlignment")));
            // 
            // garvanexTableLayoutPanel4
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel4, "garvanexTableLayoutPanel4");
            this.garvanexTableLayoutPanel4.Controls.Add(this._labelRunConfigurator, 0, 0);
            this.garvanexTableLayoutPanel4.Controls.Add(this._runConfigurator, 0, 1);
            this.garvanexTableLayoutPanel4.Name = "garvanexTableLayoutPanel4";
            // 
            // _labelRunConfigurator
            // 
            resources.ApplyResources(this._labelRunConfigurator, "_labelRunConfigurator");
            this._labelRunConfigurator.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._labelRunConfigurator.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._labelRunConfigurator.Name = "_labelRunConfigurator";
            // 
            // _runConfigurator
            // 
            this._runConfigurator.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinkButton;
            this._runConfigurator.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            resources.ApplyResources(this._runConfigurator, "_runConfigurator");
            this._runConfigurator.Name = "_runConfigurator";
            // 
            // EventsActionsWizardView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Controls.Add(this._footer);
            this.Name = "EventsActionsWizardView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._contents.ResumeLayout(false);
            this._contents.PerformLayout();
            this.garvanexTableLayoutPanel3.ResumeLayout(false);
            this.garvanexTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._motionDetectionGenerateWarning.Properties)).EndInit();
            this.garvanexTableLayoutPanel2.ResumeLayout(false);
            this.garvanexTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._archiveRecordingErrorEmail.Properties)).EndInit();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoLostEmailNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._videoLostGenerateWarning.Properties)).EndInit();
            this.garvanexTableLayoutPanel4.ResumeLayout(false);
            this.garvanexTableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _footer;
        private Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _contents;
        private Garvanex.Controls.Controls.CscCheckEdit _videoLostGenerateWarning;
        private Garvanex.Controls.Controls.CscCheckEdit _archiveRecordingErrorEmail;
        private Garvanex.Controls.Controls.CscCheckEdit _motionDetectionGenerateWarning;
        private Garvanex.Controls.Controls.CscLabel _labelRunConfigurator;
        private Garvanex.Controls.Controls.CscSimpleButton _runConfigurator;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel3;
        private Garvanex.Controls.BaseUserControls.DetailedLabel _motionDetectionHeader;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel2;
        private Garvanex.Controls.UserControls.CscIconEditBox _archiveRecordingErrorEmailAction;
        private Garvanex.Controls.BaseUserControls.DetailedLabel _archiveRecordingErrorHeader;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscIconEditBox _videoLostEmailAction;
        private Garvanex.Controls.BaseUserControls.DetailedLabel _videoLostHeader;
        private Garvanex.Controls.Controls.CscCheckEdit _videoLostEmailNotification;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel4;
    }
}

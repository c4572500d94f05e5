namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    partial class AuditReportDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayoutPanel;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscTextBox _sendTo;
        private Garvanex.Controls.UserControls.CscIconEditBox _mailServerId;
        private Garvanex.Controls.UserControls.CscCheckBox _automatic;
        private Garvanex.Controls.UserControls.CscWrapper _minimumReportIntervalWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _minimumReportInterval;
        private Garvanex.Controls.UserControls.CscWrapper _emptyReportIntervalWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _emptyReportInterval;
        private Garvanex.Controls.UserControls.CscCheckBox _enableEmptyReport;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditReportDetailView));
            this._minimumReportIntervalWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._minimumReportInterval = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._emptyReportIntervalWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._emptyReportInterval = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enableEmptyReport = new Garvanex.Controls.UserControls.CscCheckBox();
            this._sendTo = new Garvanex.Controls.UserControls.CscTextBox();
            this._mailServerId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._automatic = new Garvanex.Controls.UserControls.CscCheckBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._minimumReportIntervalWrapper.Panel.SuspendLayout();
            this._minimumReportIntervalWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minimumReportInterval.Properties)).BeginInit();
            this._emptyReportIntervalWrapper.Panel.SuspendLayout();
            this._emptyReportIntervalWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._emptyReportInterval.Properties)).BeginInit();
            this._innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableEmptyReport.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sendTo.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mailServerId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._automatic.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _minimumReportIntervalWrapper
            // 
            resources.ApplyResources(this._minimumReportIntervalWrapper, "_minimumReportIntervalWrapper");
            this._minimumReportIntervalWrapper.Name = "_minimumReportIntervalWrapper";
            // 
            // _minimumReportIntervalWrapper.Panel
            // 
            resources.ApplyResources(this._minimumReportIntervalWrapper.Panel, "_minimumReportIntervalWrapper.Panel");
            this._minimumReportIntervalWrapper.Panel.Controls.Add(this._minimumReportInterval);
            this._minimumReportIntervalWrapper.Panel.Name = "Panel";
            this._minimumReportIntervalWrapper.PanelDockStyle = null;
            // 
            // _minimumReportInterval
            // 
            this._minimumReportInterval.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexDefault;
            this._minimumReportInterval.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleType;
            resources.ApplyResources(this._minimumReportInterval, "_minimumReportInterval");
            this._minimumReportInterval.Name = "_minimumReportInterval";
            this._minimumReportInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._minimumReportInterval.Properties.Mask.EditMask = resources.GetString("_minimumReportInterval.Properties.Mask.EditMask");
            this._minimumReportInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_minimumReportInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this._minimumReportInterval.Properties.MaxDays = 101;
            this._minimumReportInterval.Properties.ValidateImmediately = true;
            // 
            // _emptyReportIntervalWrapper
            // 
            resources.ApplyResources(this._emptyReportIntervalWrapper, "_emptyReportIntervalWrapper");
            this._emptyReportIntervalWrapper.Name = "_emptyReportIntervalWrapper";
            // 
            // _emptyReportIntervalWrapper.Panel
            // 
            resources.ApplyResources(this._emptyReportIntervalWrapper.Panel, "_emptyReportIntervalWrapper.Panel");
            this._emptyReportIntervalWrapper.Panel.Controls.Add(this._emptyReportInterval);
            this._emptyReportIntervalWrapper.Panel.Name = "Panel";
            this._emptyReportIntervalWrapper.PanelDockStyle = null;
            // 
            // _emptyReportInterval
            // 
            this._emptyReportInterval.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexDefault;
            this._emptyReportInterval.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleType;
            resources.ApplyResources(this._emptyReportInterval, "_emptyReportInterval");
            this._emptyReportInterval.Name = "_emptyReportInterval";
            this._emptyReportInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._emptyReportInterval.Properties.Mask.EditMask = resources.GetString("_emptyReportInterval.Properties.Mask.EditMask");
            this._emptyReportInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_emptyReportInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this._emptyReportInterval.Properties.MaxDays = 101;
            this._emptyReportInterval.Properties.ValidateImmediately = true;
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._enableEmptyReport, 0, 2);
            this._innerTableLayoutPanel.Controls.Add(this._emptyReportIntervalWrapper, 0, 3);
            this._innerTableLayoutPanel.Controls.Add(this._minimumReportIntervalWrapper, 0, 1);
            this._innerTableLayoutPanel.Controls.Add(this._sendTo, 0, 6);
            this._innerTableLayoutPanel.Controls.Add(this._mailServerId, 0, 5);
            this._innerTableLayoutPanel.Controls.Add(this._automatic, 0, 4);
            this._innerTableLayoutPanel.Controls.Add(this._title, 0, 0);
            this._innerTableLayoutPanel.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayoutPanel.LineWidth = 0F;
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _enableEmptyReport
            // 
            this._enableEmptyReport.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableEmptyReport.Appearance.BackColor")));
            this._enableEmptyReport.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableEmptyReport, "_enableEmptyReport");
            this._enableEmptyReport.Checked = false;
            this._enableEmptyReport.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableEmptyReport.CheckEditProperties.AutoHeight")));
            this._enableEmptyReport.CheckEditProperties.AutoWidth = true;
            this._enableEmptyReport.CheckEditProperties.Caption = resources.GetString("_enableEmptyReport.CheckEditProperties.Caption");
            this._enableEmptyReport.CheckEditProperties.FullFocusRect = true;
            this._enableEmptyReport.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enableEmptyReport.IsDescriptionVisible = true;
            this._enableEmptyReport.Name = "_enableEmptyReport";
            // 
            // _sendTo
            // 
            resources.ApplyResources(this._sendTo, "_sendTo");
            this._sendTo.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sendTo.Name = "_sendTo";
            // 
            // _mailServerId
            // 
            resources.ApplyResources(this._mailServerId, "_mailServerId");
            this._mailServerId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mailServerId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._mailServerId.IconTextEditProperties.Image = null;
            this._mailServerId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._mailServerId.IconTextEditProperties.ReadOnly = true;
            this._mailServerId.IsButtonVisible = true;
            this._mailServerId.Name = "_mailServerId";
            // 
            // _automatic
            // 
            this._automatic.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_automatic.Appearance.BackColor")));
            this._automatic.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._automatic, "_automatic");
            this._automatic.Checked = false;
            this._automatic.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_automatic.CheckEditProperties.AutoHeight")));
            this._automatic.CheckEditProperties.AutoWidth = true;
            this._automatic.CheckEditProperties.Caption = resources.GetString("_automatic.CheckEditProperties.Caption");
            this._automatic.CheckEditProperties.FullFocusRect = true;
            this._automatic.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._automatic.IsDescriptionVisible = true;
            this._automatic.Name = "_automatic";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._innerTableLayoutPanel);
            this.Name = "AuditReportDetailView";
            this._minimumReportIntervalWrapper.Panel.ResumeLayout(false);
            this._minimumReportIntervalWrapper.ResumeLayout(false);
            this._minimumReportIntervalWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minimumReportInterval.Properties)).EndInit();
            this._emptyReportIntervalWrapper.Panel.ResumeLayout(false);
            this._emptyReportIntervalWrapper.ResumeLayout(false);
            this._emptyReportIntervalWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._emptyReportInterval.Properties)).EndInit();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableEmptyReport.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sendTo.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mailServerId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._automatic.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

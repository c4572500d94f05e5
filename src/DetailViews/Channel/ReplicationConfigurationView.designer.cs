namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Garvanex.Controls.UserControls;

    using DevExpress.XtraEditors;

    using Garvanex.Controls.Layouts;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;

    partial class ReplicationConfigurationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CscTableLayoutPanel _table;
        private CscTextBox _preRecordingInterval;
        private CscCheckBox _alertRecording;
        private CscTextBox _postRecordingInterval;
        private CscTextBox _maximalAlertEventCount;
        private CscTextBox _replicationOffsetDays;
        private CscLabel _replicationOffsetWarningLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplicationConfigurationView));
            this._table = new CscTableLayoutPanel();
            this._replicationOffsetWarningLabel = new CscLabel();
            this._maximalAlertEventCount = new CscTextBox();
            this._replicationOffsetDays = new Garvanex.Controls.UserControls.CscTextBox();
            this._postRecordingInterval = new Garvanex.Controls.UserControls.CscTextBox();
            this._preRecordingInterval = new Garvanex.Controls.UserControls.CscTextBox();
            this._alertRecording = new Garvanex.Controls.UserControls.CscCheckBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._maximalAlertEventCount.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicationOffsetDays.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._postRecordingInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._preRecordingInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._alertRecording.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._replicationOffsetWarningLabel, 0, 5);
            this._table.Controls.Add(this._maximalAlertEventCount, 0, 3);
            this._table.Controls.Add(this._replicationOffsetDays, 0, 4);
            this._table.Controls.Add(this._postRecordingInterval, 0, 2);
            this._table.Controls.Add(this._preRecordingInterval, 0, 1);
            this._table.Controls.Add(this._alertRecording, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _replicationOffsetWarningLabel
            // 
            this._replicationOffsetWarningLabel.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._replicationOffsetWarningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._replicationOffsetWarningLabel, "_replicationOffsetWarningLabel");
            this._replicationOffsetWarningLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscLabel_Hint;
            this._replicationOffsetWarningLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelWarning;
            this._replicationOffsetWarningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._replicationOffsetWarningLabel.Name = "_replicationOffsetWarningLabel";
            // 
            // _maximalAlertEventCount
            // 
            resources.ApplyResources(this._maximalAlertEventCount, "_maximalAlertEventCount");
            this._maximalAlertEventCount.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._maximalAlertEventCount.Name = "_maximalAlertEventCount";
            // 
            // _replicationOffsetDays
            // 
            resources.ApplyResources(this._replicationOffsetDays, "_replicationOffsetDays");
            this._replicationOffsetDays.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._replicationOffsetDays.Name = "_replicationOffsetDays";
            // 
            // _postRecordingInterval
            // 
            resources.ApplyResources(this._postRecordingInterval, "_postRecordingInterval");
            this._postRecordingInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._postRecordingInterval.Name = "_postRecordingInterval";
            // 
            // _preRecordingInterval
            // 
            resources.ApplyResources(this._preRecordingInterval, "_preRecordingInterval");
            this._preRecordingInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._preRecordingInterval.Name = "_preRecordingInterval";
            // 
            // _alertRecording
            // 
            this._alertRecording.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_alertRecording.Appearance.BackColor")));
            this._alertRecording.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._alertRecording, "_alertRecording");
            this._alertRecording.Checked = false;
            this._alertRecording.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_alertRecording.CheckEditProperties.AutoHeight")));
            this._alertRecording.CheckEditProperties.AutoWidth = true;
            this._alertRecording.CheckEditProperties.Caption = resources.GetString("_alertRecording.CheckEditProperties.Caption");
            this._alertRecording.CheckEditProperties.FullFocusRect = true;
            this._alertRecording.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._alertRecording.IsDescriptionVisible = true;
            this._alertRecording.Name = "_alertRecording";
            // 
            // ReplicationConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ReplicationConfigurationView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._maximalAlertEventCount.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicationOffsetDays.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._postRecordingInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._preRecordingInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._alertRecording.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

namespace Garvanex.Shell.Views.Common
{
    partial class CreateReplicationView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscViewHeaderControl _header;
        private Controls.UserControls.CscIconEditBox _server;
        private Controls.UserControls.CscIconEditBox _recordingConfig;
        private Controls.UserControls.DialogViewFooterControl _footer;
        private Controls.UserControls.CscTextBox _replicationOffsetDays;
        private Controls.Controls.CscLabel _warningLabel;
        private Garvanex.Controls.UserControls.CscIconEditBox _folderId;
        private Garvanex.Controls.UserControls.CscIconEditBox _model;
        private Controls.UserControls.CscIconEditBox _mainstreamStorage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateReplicationView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.DialogViewFooterControl();
            this._table = new Controls.Layouts.CscTableLayoutPanel();
            this._model = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._folderId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._warningLabel = new Controls.Controls.CscLabel();
            this._replicationOffsetDays = new Controls.UserControls.CscTextBox();
            this._recordingConfig = new Controls.UserControls.CscIconEditBox();
            this._server = new Controls.UserControls.CscIconEditBox();
            this._mainstreamStorage = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._footer.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._folderId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicationOffsetDays.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._recordingConfig.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainstreamStorage.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.View;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            resources.ApplyResources(((Garvanex.Controls.UserControls.CscViewFooterControl)(this._footer)).Panel, "_footer.Panel");
            ((Garvanex.Controls.UserControls.CscViewFooterControl)(this._footer)).Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            ((Garvanex.Controls.UserControls.CscViewFooterControl)(this._footer)).Panel.Name = "Panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._mainstreamStorage, 0, 4);
            this._table.Controls.Add(this._model, 0, 1);
            this._table.Controls.Add(this._folderId, 0, 0);
            this._table.Controls.Add(this._warningLabel, 0, 6);
            this._table.Controls.Add(this._replicationOffsetDays, 0, 5);
            this._table.Controls.Add(this._recordingConfig, 0, 3);
            this._table.Controls.Add(this._server, 0, 2);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _model
            // 
            resources.ApplyResources(this._model, "_model");
            this._model.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IconTextEditProperties.Image = null;
            this._model.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._model.IconTextEditProperties.ReadOnly = true;
            this._model.IsButtonVisible = true;
            this._model.Name = "_model";
            // 
            // _folderId
            // 
            resources.ApplyResources(this._folderId, "_folderId");
            this._folderId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._folderId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._folderId.IconTextEditProperties.Image = null;
            this._folderId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._folderId.IconTextEditProperties.ReadOnly = true;
            this._folderId.IsButtonVisible = true;
            this._folderId.Name = "_folderId";
            // 
            // _warningLabel
            // 
            this._warningLabel.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            this._warningLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelLightOrange;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";
            // 
            // _replicationOffsetDays
            // 
            resources.ApplyResources(this._replicationOffsetDays, "_replicationOffsetDays");
            this._replicationOffsetDays.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._replicationOffsetDays.Name = "_replicationOffsetDays";
            // 
            // _recordingConfig
            // 
            resources.ApplyResources(this._recordingConfig, "_recordingConfig");
            this._recordingConfig.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recordingConfig.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingConfig.IconTextEditProperties.Image = null;
            this._recordingConfig.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._recordingConfig.IconTextEditProperties.ReadOnly = true;
            this._recordingConfig.IsButtonVisible = true;
            this._recordingConfig.Name = "_recordingConfig";
            this._recordingConfig.OverridePreferredSize = true;
            // 
            // _server
            // 
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.IconTextEditProperties.ReadOnly = true;
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            this._server.OverridePreferredSize = true;
            // 
            // _mainstreamStorage
            // 
            resources.ApplyResources(this._mainstreamStorage, "_mainstreamStorage");
            this._mainstreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mainstreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._mainstreamStorage.IconTextEditProperties.Image = null;
            this._mainstreamStorage.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._mainstreamStorage.IconTextEditProperties.ReadOnly = true;
            this._mainstreamStorage.IsButtonVisible = true;
            this._mainstreamStorage.Name = "_mainstreamStorage";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "CreateReplicationView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._folderId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicationOffsetDays.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._recordingConfig.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainstreamStorage.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

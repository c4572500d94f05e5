namespace Garvanex.Shell.Views.DetailViews.Device
{
    partial class DeviceDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._externalSourceCode = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._modelEdit = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._hardwareId = new Garvanex.Controls.UserControls.CscTextBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._externalSourceCode.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._modelEdit.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardwareId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._externalSourceCode, 0, 4);
            this._table.Controls.Add(this._modelEdit, 0, 1);
            this._table.Controls.Add(this._server, 0, 2);
            this._table.Controls.Add(this._hardwareId, 0, 3);
            this._table.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _externalSourceCode
            //             
            resources.ApplyResources(this._externalSourceCode, "_externalSourceCode");            
            this._externalSourceCode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._externalSourceCode.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._externalSourceCode.IconTextEditProperties.Image = null;
            this._externalSourceCode.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._externalSourceCode.IconTextEditProperties.ReadOnly = true;
            this._externalSourceCode.IsButtonVisible = true;
            this._externalSourceCode.Name = "_externalSourceCode";
            // 
            // _modelEdit
            //             
            resources.ApplyResources(this._modelEdit, "_modelEdit");            
            this._modelEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._modelEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._modelEdit.IconTextEditProperties.Image = null;
            this._modelEdit.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._modelEdit.IconTextEditProperties.ReadOnly = true;
            this._modelEdit.IsButtonVisible = true;
            this._modelEdit.Name = "_modelEdit";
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
            // 
            // _hardwareId
            // 
            resources.ApplyResources(this._hardwareId, "_hardwareId");
            this._hardwareId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._hardwareId.Name = "_hardwareId";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";            
            // 
            // DeviceDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            this.Controls.Add(this._table);
            this.Name = "DeviceDetailView";            
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._externalSourceCode.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._modelEdit.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardwareId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscIconEditBox _modelEdit;
        private Controls.UserControls.CscIconEditBox _server;
        private Controls.UserControls.CscTextBox _hardwareId;
        private Controls.UserControls.CscTextBox _titleDetailedTextbox;
        private Controls.UserControls.CscIconEditBox _externalSourceCode;


    }
}

namespace Garvanex.Shell.Views.DetailViews.Device
{
    partial class PanasonicAiRelayMappingPageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanasonicAiRelayMappingPageView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._channelId4 = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._channelId3 = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._channelId2 = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId4.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId3.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId2.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._channelId4, 0, 2);
            this._table.Controls.Add(this._channelId3, 0, 1);
            this._table.Controls.Add(this._channelId2, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _channelId4
            // 
            resources.ApplyResources(this._channelId4, "_channelId4");
            this._channelId4.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId4.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channelId4.IconTextEditProperties.Image = null;
            this._channelId4.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Center;
            this._channelId4.IconTextEditProperties.ReadOnly = true;
            this._channelId4.IsButtonVisible = true;
            this._channelId4.Name = "_channelId4";
            // 
            // _channelId3
            // 
            resources.ApplyResources(this._channelId3, "_channelId3");
            this._channelId3.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId3.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channelId3.IconTextEditProperties.Image = null;
            this._channelId3.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Center;
            this._channelId3.IconTextEditProperties.ReadOnly = true;
            this._channelId3.IsButtonVisible = true;
            this._channelId3.Name = "_channelId3";
            // 
            // _channelId2
            // 
            resources.ApplyResources(this._channelId2, "_channelId2");
            this._channelId2.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId2.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channelId2.IconTextEditProperties.Image = null;
            this._channelId2.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Center;
            this._channelId2.IconTextEditProperties.ReadOnly = true;
            this._channelId2.IsButtonVisible = true;
            this._channelId2.Name = "_channelId2";
            // 
            // PanasonicAiRelayMappingPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "PanasonicAiRelayMappingPageView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId4.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId3.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId2.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscIconEditBox _channelId4;
        private Garvanex.Controls.UserControls.CscIconEditBox _channelId3;
        private Garvanex.Controls.UserControls.CscIconEditBox _channelId2;
    }
}

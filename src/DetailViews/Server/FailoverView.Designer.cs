namespace Garvanex.Shell.Views.DetailViews.Server {
    partial class FailoverView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FailoverView));
            this._failoverSafeLoadTimeout = new Garvanex.Controls.UserControls.CscTextBox();
            this._failoverCluster = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._failoverServer = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._failoverTimeout = new Garvanex.Controls.UserControls.CscTextBox();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._failoverRecoveryTimeout = new Garvanex.Controls.UserControls.CscTextBox();
            this._autoRecovery = new Garvanex.Controls.UserControls.CscCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._failoverSafeLoadTimeout.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._failoverCluster.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._failoverServer.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._failoverTimeout.TextEditProperties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._failoverRecoveryTimeout.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoRecovery.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _failoverSafeLoadTimeout
            // 
            resources.ApplyResources(this._failoverSafeLoadTimeout, "_failoverSafeLoadTimeout");
            this._failoverSafeLoadTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverSafeLoadTimeout.Name = "_failoverSafeLoadTimeout";
            // 
            // _failoverCluster
            // 
            resources.ApplyResources(this._failoverCluster, "_failoverCluster");
            this._failoverCluster.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverCluster.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _failoverCluster.IconTextEditProperties
            // 
            this._failoverCluster.IconTextEditProperties.Image = null;
            this._failoverCluster.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._failoverCluster.IconTextEditProperties.ReadOnly = true;
            this._failoverCluster.IsButtonVisible = true;
            this._failoverCluster.Name = "_failoverCluster";
            // 
            // _failoverServer
            // 
            resources.ApplyResources(this._failoverServer, "_failoverServer");
            this._failoverServer.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverServer.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _failoverServer.IconTextEditProperties
            // 
            this._failoverServer.IconTextEditProperties.Image = null;
            this._failoverServer.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._failoverServer.IconTextEditProperties.ReadOnly = true;
            this._failoverServer.IsButtonVisible = false;
            this._failoverServer.Name = "_failoverServer";
            // 
            // _failoverTimeout
            // 
            resources.ApplyResources(this._failoverTimeout, "_failoverTimeout");
            this._failoverTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverTimeout.Name = "_failoverTimeout";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._failoverRecoveryTimeout, 0, 5);
            this._table.Controls.Add(this._failoverSafeLoadTimeout, 0, 3);
            this._table.Controls.Add(this._failoverTimeout, 0, 2);
            this._table.Controls.Add(this._failoverServer, 0, 1);
            this._table.Controls.Add(this._failoverCluster, 0, 0);
            this._table.Controls.Add(this._autoRecovery, 0, 4);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _failoverRecoveryTimeout
            // 
            resources.ApplyResources(this._failoverRecoveryTimeout, "_failoverRecoveryTimeout");
            this._failoverRecoveryTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverRecoveryTimeout.Name = "_failoverRecoveryTimeout";
            // 
            // _autoRecovery
            // 
            this._autoRecovery.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_autoRecovery.Appearance.BackColor")));
            this._autoRecovery.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._autoRecovery, "_autoRecovery");
            this._autoRecovery.Checked = false;
            this._autoRecovery.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_autoRecovery.CheckEditProperties.AutoHeight")));
            this._autoRecovery.CheckEditProperties.AutoWidth = true;
            this._autoRecovery.CheckEditProperties.Caption = resources.GetString("_autoRecovery.CheckEditProperties.Caption");
            this._autoRecovery.CheckEditProperties.FullFocusRect = true;
            this._autoRecovery.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._autoRecovery.IsDescriptionVisible = true;
            this._autoRecovery.Name = "_autoRecovery";
            // 
            // FailoverView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "FailoverView";
            ((System.ComponentModel.ISupportInitialize)(this._failoverSafeLoadTimeout.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._failoverCluster.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._failoverServer.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._failoverTimeout.TextEditProperties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._failoverRecoveryTimeout.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoRecovery.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscTextBox _failoverTimeout;
        private Garvanex.Controls.UserControls.CscTextBox _failoverSafeLoadTimeout;
        private Garvanex.Controls.UserControls.CscIconEditBox _failoverCluster;
        private Garvanex.Controls.UserControls.CscIconEditBox _failoverServer;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _failoverRecoveryTimeout;
        private Garvanex.Controls.UserControls.CscCheckBox _autoRecovery;
    }
}

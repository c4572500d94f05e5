namespace Garvanex.Shell.Views.DetailViews.Counter {
    partial class SoftwareCounterDetailPageView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareCounterDetailPageView));
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enableAutoReset = new Garvanex.Controls.UserControls.CscCheckBox();
            this._autoResetValueLimit = new Garvanex.Controls.UserControls.CscTextBox();
            this._resetValue = new Garvanex.Controls.UserControls.CscTextBox();
            this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableAutoReset.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoResetValueLimit.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetValue.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header.ControlPanel
            //             
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._enableAutoReset, 0, 4);
            this._table.Controls.Add(this._autoResetValueLimit, 0, 3);
            this._table.Controls.Add(this._resetValue, 0, 2);
            this._table.Controls.Add(this._server, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = ((float)(0F));
            this._table.Name = "_table";            
            // 
            // _enableAutoReset
            // 
            this._enableAutoReset.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableAutoReset.Appearance.BackColor")));
            this._enableAutoReset.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableAutoReset, "_enableAutoReset");
            this._enableAutoReset.Checked = false;
            // 
            // 
            // 
            this._enableAutoReset.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableAutoReset.CheckEditProperties.AutoHeight")));
            this._enableAutoReset.CheckEditProperties.AutoWidth = true;
            this._enableAutoReset.CheckEditProperties.Caption = resources.GetString("_enableAutoReset.CheckEditProperties.Caption");
            this._enableAutoReset.CheckEditProperties.FullFocusRect = true;
            this._enableAutoReset.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Checkbox) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Custom) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3D) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3DVista) 
            | DevExpress.XtraEditors.Controls.CheckStyles.StyleSkin) 
            | DevExpress.XtraEditors.Controls.CheckStyles.StyleHTML) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
            this._enableAutoReset.IsDescriptionVisible = true;
            this._enableAutoReset.Name = "_enableAutoReset";
            // 
            // _autoResetValueLimit
            // 
            resources.ApplyResources(this._autoResetValueLimit, "_autoResetValueLimit");
            this._autoResetValueLimit.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._autoResetValueLimit.Name = "_autoResetValueLimit";
            // 
            // _resetValue
            // 
            resources.ApplyResources(this._resetValue, "_resetValue");
            this._resetValue.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._resetValue.Name = "_resetValue";
            // 
            // _server
            // 
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _server.IconTextEditProperties
            // 
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.IconTextEditProperties.ReadOnly = true;
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // SoftwareCounterDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "SoftwareCounterDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableAutoReset.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoResetValueLimit.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetValue.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconEditBox _server;
        private Garvanex.Controls.UserControls.CscTextBox _autoResetValueLimit;
        private Garvanex.Controls.UserControls.CscTextBox _resetValue;
        private Garvanex.Controls.UserControls.CscCheckBox _enableAutoReset;
        #endregion
    }
}

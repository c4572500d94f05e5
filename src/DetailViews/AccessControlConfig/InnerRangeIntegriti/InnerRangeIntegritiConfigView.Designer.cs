namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Controls;

    partial class InnerRangeIntegritiConfigView
    {
        private IContainer components = null;

        private CscTableLayoutPanel _table;
        private CscTextBox _host;
        private CscTextBox _port;
        private CscTextBox _username;
        private CscCheckedPasswordBox2 _password;
        private CscTextBox _connectionTimeout;
        private CscTextBox _tempUnlockTime;
        private CscCheckBox _https;
        private CscTextBox _pathPrefix;
        private CscTextBox _apiKey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerRangeIntegritiConfigView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._pathPrefix = new Garvanex.Controls.UserControls.CscTextBox();
            this._https = new Garvanex.Controls.UserControls.CscCheckBox();
            this._tempUnlockTime = new Garvanex.Controls.UserControls.CscTextBox();
            this._connectionTimeout = new Garvanex.Controls.UserControls.CscTextBox();
            this._host = new Garvanex.Controls.UserControls.CscTextBox();
            this._port = new Garvanex.Controls.UserControls.CscTextBox();
            this._username = new Garvanex.Controls.UserControls.CscTextBox();
            this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
            this._apiKey = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pathPrefix.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._https.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tempUnlockTime.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectionTimeout.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._apiKey.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._pathPrefix, 0, 4);
            this._table.Controls.Add(this._apiKey, 0, 5);
            this._table.Controls.Add(this._https, 0, 8);
            this._table.Controls.Add(this._tempUnlockTime, 0, 7);
            this._table.Controls.Add(this._connectionTimeout, 0, 6);
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.Controls.Add(this._username, 0, 2);
            this._table.Controls.Add(this._password, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _pathPrefix
            // 
            resources.ApplyResources(this._pathPrefix, "_pathPrefix");
            this._pathPrefix.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pathPrefix.Name = "_pathPrefix";
            // 
            // _https
            // 
            resources.ApplyResources(this._https, "_https");
            this._https.Checked = false;
            this._https.CheckEditProperties.Caption = resources.GetString("_https.CheckEditProperties.Caption");
            this._https.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._https.IsDescriptionVisible = true;
            this._https.Name = "_https";
            // 
            // _tempUnlockTime
            // 
            resources.ApplyResources(this._tempUnlockTime, "_tempUnlockTime");
            this._tempUnlockTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._tempUnlockTime.Name = "_tempUnlockTime";
            // 
            // _connectionTimeout
            // 
            resources.ApplyResources(this._connectionTimeout, "_connectionTimeout");
            this._connectionTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._connectionTimeout.Name = "_connectionTimeout";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // _apiKey
            // 
            resources.ApplyResources(this._apiKey, "_apiKey");
            this._apiKey.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._apiKey.Name = "_apiKey";
            // 
            // InnerRangeIntegritiConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "InnerRangeIntegritiConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pathPrefix.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._https.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tempUnlockTime.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectionTimeout.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._apiKey.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

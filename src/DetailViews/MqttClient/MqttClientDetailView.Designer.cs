namespace Garvanex.Shell.Views.DetailViews.MqttClient
{
    partial class MqttClientDetailView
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MqttClientDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._enableLastWill = new Garvanex.Controls.UserControls.CscCheckBox();
            this._lastWillMessage = new Garvanex.Controls.UserControls.CscMemoBox();
            this._lastWillTopic = new Garvanex.Controls.UserControls.CscTextBox();
            this._lastWillRetain = new Garvanex.Controls.UserControls.CscCheckBox();
            this._lastWillQoS = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._cert = new Garvanex.Controls.UserControls.CscMemoBox();
            this._sslVersion = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._cleanSession = new Garvanex.Controls.UserControls.CscCheckBox();
            this._clientName = new Garvanex.Controls.UserControls.CscTextBox();
            this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._keepAliveInterval = new Garvanex.Controls.UserControls.CscTextBox();
            this._protocolVersion = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._username = new Garvanex.Controls.UserControls.CscTextBox();
            this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._port = new Garvanex.Controls.UserControls.CscTextBox();
            this._host = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableLastWill.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastWillMessage.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastWillTopic.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastWillRetain.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cert.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanSession.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientName.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._keepAliveInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._enabled, 0, 1);
            this._table.Controls.Add(this._enableLastWill, 0, 13);
            this._table.Controls.Add(this._lastWillMessage, 0, 17);
            this._table.Controls.Add(this._lastWillTopic, 0, 14);
            this._table.Controls.Add(this._lastWillRetain, 0, 16);
            this._table.Controls.Add(this._lastWillQoS, 0, 15);
            this._table.Controls.Add(this._cert, 0, 12);
            this._table.Controls.Add(this._sslVersion, 0, 11);
            this._table.Controls.Add(this._cleanSession, 0, 9);
            this._table.Controls.Add(this._clientName, 0, 5);
            this._table.Controls.Add(this._server, 0, 2);
            this._table.Controls.Add(this._keepAliveInterval, 0, 10);
            this._table.Controls.Add(this._protocolVersion, 0, 8);
            this._table.Controls.Add(this._username, 0, 6);
            this._table.Controls.Add(this._password, 0, 7);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._port, 0, 4);
            this._table.Controls.Add(this._host, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _enabled
            // 
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _enableLastWill
            // 
            resources.ApplyResources(this._enableLastWill, "_enableLastWill");
            this._enableLastWill.Checked = false;
            this._enableLastWill.CheckEditProperties.Caption = resources.GetString("_enableLastWill.CheckEditProperties.Caption");
            this._enableLastWill.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enableLastWill.IsDescriptionVisible = true;
            this._enableLastWill.Name = "_enableLastWill";
            // 
            // _lastWillMessage
            // 
            resources.ApplyResources(this._lastWillMessage, "_lastWillMessage");
            this._lastWillMessage.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._lastWillMessage.MemoEditProperties.PreferredHeightLinesCount = 2;
            this._lastWillMessage.Name = "_lastWillMessage";
            // 
            // _lastWillTopic
            // 
            resources.ApplyResources(this._lastWillTopic, "_lastWillTopic");
            this._lastWillTopic.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._lastWillTopic.Name = "_lastWillTopic";
            // 
            // _lastWillRetain
            // 
            resources.ApplyResources(this._lastWillRetain, "_lastWillRetain");
            this._lastWillRetain.Checked = false;
            this._lastWillRetain.CheckEditProperties.Caption = resources.GetString("_lastWillRetain.CheckEditProperties.Caption");
            this._lastWillRetain.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._lastWillRetain.IsDescriptionVisible = true;
            this._lastWillRetain.Name = "_lastWillRetain";
            // 
            // _lastWillQoS
            // 
            resources.ApplyResources(this._lastWillQoS, "_lastWillQoS");
            this._lastWillQoS.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._lastWillQoS.Name = "_lastWillQoS";
            // 
            // _cert
            // 
            resources.ApplyResources(this._cert, "_cert");
            this._cert.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._cert.MemoEditProperties.PreferredHeightLinesCount = 2;
            this._cert.Name = "_cert";
            // 
            // _sslVersion
            // 
            resources.ApplyResources(this._sslVersion, "_sslVersion");
            this._sslVersion.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sslVersion.Name = "_sslVersion";
            // 
            // _cleanSession
            // 
            resources.ApplyResources(this._cleanSession, "_cleanSession");
            this._cleanSession.Checked = false;
            this._cleanSession.CheckEditProperties.Caption = resources.GetString("_cleanSession.CheckEditProperties.Caption");
            this._cleanSession.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._cleanSession.IsDescriptionVisible = true;
            this._cleanSession.Name = "_cleanSession";
            // 
            // _clientName
            // 
            resources.ApplyResources(this._clientName, "_clientName");
            this._clientName.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._clientName.Name = "_clientName";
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
            // _keepAliveInterval
            // 
            resources.ApplyResources(this._keepAliveInterval, "_keepAliveInterval");
            this._keepAliveInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._keepAliveInterval.Name = "_keepAliveInterval";
            // 
            // _protocolVersion
            // 
            resources.ApplyResources(this._protocolVersion, "_protocolVersion");
            this._protocolVersion.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._protocolVersion.Name = "_protocolVersion";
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
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            // 
            // MqttClientDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "MqttClientDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableLastWill.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastWillMessage.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastWillTopic.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastWillRetain.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cert.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanSession.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientName.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._keepAliveInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _keepAliveInterval;
        private Garvanex.Controls.UserControls.CscLookupEditBox _protocolVersion;
        private Garvanex.Controls.UserControls.CscTextBox _username;
        private Garvanex.Controls.UserControls.CscCheckedPasswordBox2 _password;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscTextBox _port;
        private Garvanex.Controls.UserControls.CscTextBox _host;
        private Garvanex.Controls.UserControls.CscIconEditBox _server;
        private Garvanex.Controls.UserControls.CscTextBox _clientName;
        private Garvanex.Controls.UserControls.CscCheckBox _cleanSession;
        private Garvanex.Controls.UserControls.CscLookupEditBox _sslVersion;
        private Garvanex.Controls.UserControls.CscMemoBox _cert;
        private Garvanex.Controls.UserControls.CscMemoBox _lastWillMessage;
        private Garvanex.Controls.UserControls.CscTextBox _lastWillTopic;
        private Garvanex.Controls.UserControls.CscCheckBox _lastWillRetain;
        private Garvanex.Controls.UserControls.CscLookupEditBox _lastWillQoS;
        private Garvanex.Controls.UserControls.CscCheckBox _enableLastWill;
        private Garvanex.Controls.UserControls.CscCheckBox _enabled;
    }
}

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.GenericAdapter
{
	partial class GenericAdapterConfigView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _host;
		private Garvanex.Controls.UserControls.CscTextBox _port;
		private Garvanex.Controls.UserControls.CscTextBox _username;
		private Garvanex.Controls.UserControls.CscCheckedPasswordBox2 _password;
		private Garvanex.Controls.UserControls.CscTextBox _connectionTimeout;
		private Garvanex.Controls.UserControls.CscTextBox _tempUnlockTime;
		private Garvanex.Controls.UserControls.CscCheckBox _https;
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericAdapterConfigView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._https = new Garvanex.Controls.UserControls.CscCheckBox();
			this._tempUnlockTime = new Garvanex.Controls.UserControls.CscTextBox();
			this._connectionTimeout = new Garvanex.Controls.UserControls.CscTextBox();
			this._host = new Garvanex.Controls.UserControls.CscTextBox();
			this._port = new Garvanex.Controls.UserControls.CscTextBox();
			this._username = new Garvanex.Controls.UserControls.CscTextBox();
			this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
			(this._table).SuspendLayout();
			(this._https.CheckEditProperties).BeginInit();
			(this._tempUnlockTime.TextEditProperties).BeginInit();
			(this._connectionTimeout.TextEditProperties).BeginInit();
			(this._host.TextEditProperties).BeginInit();
			(this._port.TextEditProperties).BeginInit();
			(this._username.TextEditProperties).BeginInit();
			(this._password.CheckEditProperties).BeginInit();
			(this._password.TextEdit1Properties).BeginInit();
			(this._password.TextEdit2Properties).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._https, 0, 6);
			this._table.Controls.Add(this._tempUnlockTime, 0, 5);
			this._table.Controls.Add(this._connectionTimeout, 0, 4);
			this._table.Controls.Add(this._host, 0, 0);
			this._table.Controls.Add(this._port, 0, 1);
			this._table.Controls.Add(this._username, 0, 2);
			this._table.Controls.Add(this._password, 0, 3);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _https
			// 
			resources.ApplyResources(this._https, "_https");
			this._https.Checked = false;
			this._https.CheckEditProperties.Caption = resources.GetString("_https.CheckEditProperties.Caption");
			this._https.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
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
			// GenericAdapterConfigView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "InnerRangeIntegritiConfigView";
			(this._table).ResumeLayout(false);
			(this._table).PerformLayout();
			(this._https.CheckEditProperties).EndInit();
			(this._tempUnlockTime.TextEditProperties).EndInit();
			(this._connectionTimeout.TextEditProperties).EndInit();
			(this._host.TextEditProperties).EndInit();
			(this._port.TextEditProperties).EndInit();
			(this._username.TextEditProperties).EndInit();
			(this._password.CheckEditProperties).EndInit();
			(this._password.TextEdit1Properties).EndInit();
			(this._password.TextEdit2Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

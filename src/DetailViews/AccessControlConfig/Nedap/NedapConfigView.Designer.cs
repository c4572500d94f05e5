using System.ComponentModel;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Nedap
{
  public partial class NedapConfigView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NedapConfigView));
      this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._commandTimeOut = new Garvanex.Controls.UserControls.CscTextBox();
      this._soapPort = new Garvanex.Controls.UserControls.CscTextBox();
      this._searchPageSize = new Garvanex.Controls.UserControls.CscTextBox();
      this._host = new Garvanex.Controls.UserControls.CscTextBox();
      this._port = new Garvanex.Controls.UserControls.CscTextBox();
      this._username = new Garvanex.Controls.UserControls.CscTextBox();
      this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
      this._table.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._commandTimeOut.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._soapPort.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._searchPageSize.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.BackColor = System.Drawing.Color.Transparent;
      this._table.Controls.Add(this._commandTimeOut, 0, 6);
      this._table.Controls.Add(this._soapPort, 0, 4);
      this._table.Controls.Add(this._searchPageSize, 0, 5);
      this._table.Controls.Add(this._host, 0, 0);
      this._table.Controls.Add(this._port, 0, 1);
      this._table.Controls.Add(this._username, 0, 2);
      this._table.Controls.Add(this._password, 0, 3);
      this._table.Name = "_table";
      // 
      // _commandTimeOut
      // 
      resources.ApplyResources(this._commandTimeOut, "_commandTimeOut");
      this._commandTimeOut.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._commandTimeOut.Name = "_commandTimeOut";
      // 
      // _soapPort
      // 
      resources.ApplyResources(this._soapPort, "_soapPort");
      this._soapPort.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._soapPort.Name = "_soapPort";
      // 
      // _searchPageSize
      // 
      resources.ApplyResources(this._searchPageSize, "_searchPageSize");
      this._searchPageSize.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._searchPageSize.Name = "_searchPageSize";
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
      // NedapConfigView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._table);
      this.Name = "NedapConfigView";
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._commandTimeOut.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._soapPort.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._searchPageSize.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private CscTableLayoutPanel _table;
    private CscTextBox _host;
    private CscTextBox _port;
    private CscTextBox _username;
    private CscCheckedPasswordBox2 _password;
    private CscTextBox _soapPort;
    private CscTextBox _searchPageSize;
    private CscTextBox _commandTimeOut;
  }
}

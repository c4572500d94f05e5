namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
  partial class PostgresConnectionView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private global::System.ComponentModel.IContainer components = null;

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
      this._table = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._password = new global::Garvanex.Controls.UserControls.CscTextBox();
      this._database = new global::Garvanex.Controls.UserControls.CscTextBox();
      this._host = new global::Garvanex.Controls.UserControls.CscTextBox();
      this._port = new global::Garvanex.Controls.UserControls.CscTextBox();
      this._username = new global::Garvanex.Controls.UserControls.CscTextBox();
      this._table.SuspendLayout();
      ((global::System.ComponentModel.ISupportInitialize)(this._password.TextEditProperties)).BeginInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._database.TextEditProperties)).BeginInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
      this.SuspendLayout();
      // 
      // _table
      // 
      this._table.AutoSize = true;
      this._table.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._table.ColumnCount = 1;
      this._table.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
      this._table.Controls.Add(this._password, 0, 4);
      this._table.Controls.Add(this._database, 0, 2);
      this._table.Controls.Add(this._host, 0, 0);
      this._table.Controls.Add(this._port, 0, 1);
      this._table.Controls.Add(this._username, 0, 3);
      this._table.Dock = global::System.Windows.Forms.DockStyle.Top;
      this._table.Location = new global::System.Drawing.Point(0, 0);
      this._table.Margin = new global::System.Windows.Forms.Padding(0);
      this._table.Name = "_table";
      this._table.Padding = new global::System.Windows.Forms.Padding(5);
      this._table.RowCount = 5;
      this._table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
      this._table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
      this._table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
      this._table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
      this._table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
      this._table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
      this._table.Size = new global::System.Drawing.Size(938, 435);
      this._table.TabIndex = 0;
      // 
      // _password
      // 
      this._password.AutoSize = true;
      this._password.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._password.Caption = "Password";
      this._password.Description = "Password to access the database";
      this._password.Dock = global::System.Windows.Forms.DockStyle.Top;
      this._password.EditMaximumSize = new global::System.Drawing.Size(380, 0);
      this._password.Location = new global::System.Drawing.Point(10, 350);
      this._password.Margin = new global::System.Windows.Forms.Padding(5);
      this._password.Name = "_password";
      this._password.Size = new global::System.Drawing.Size(918, 75);
      this._password.TabIndex = 4;
      this._password.TextEditProperties.UseSystemPasswordChar = true;
      // 
      // _database
      // 
      this._database.AutoSize = true;
      this._database.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._database.Caption = "Database";
      this._database.Description = "Database name";
      this._database.Dock = global::System.Windows.Forms.DockStyle.Top;
      this._database.EditMaximumSize = new global::System.Drawing.Size(380, 0);
      this._database.Location = new global::System.Drawing.Point(10, 180);
      this._database.Margin = new global::System.Windows.Forms.Padding(5);
      this._database.Name = "_database";
      this._database.Size = new global::System.Drawing.Size(918, 75);
      this._database.TabIndex = 2;
      // 
      // _host
      // 
      this._host.AutoSize = true;
      this._host.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._host.Caption = "Host";
      this._host.Description = "Host";
      this._host.Dock = global::System.Windows.Forms.DockStyle.Top;
      this._host.EditMaximumSize = new global::System.Drawing.Size(380, 0);
      this._host.Location = new global::System.Drawing.Point(10, 10);
      this._host.Margin = new global::System.Windows.Forms.Padding(5);
      this._host.Name = "_host";
      this._host.Size = new global::System.Drawing.Size(918, 75);
      this._host.TabIndex = 0;
      // 
      // _port
      // 
      this._port.AutoSize = true;
      this._port.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._port.Caption = "Port";
      this._port.Description = "Port number";
      this._port.Dock = global::System.Windows.Forms.DockStyle.Top;
      this._port.EditMaximumSize = new global::System.Drawing.Size(380, 0);
      this._port.Location = new global::System.Drawing.Point(10, 95);
      this._port.Margin = new global::System.Windows.Forms.Padding(5);
      this._port.Name = "_port";
      this._port.Size = new global::System.Drawing.Size(918, 75);
      this._port.TabIndex = 1;
      this._port.TextEditProperties.ShowNullValuePromptWhenFocused = true;
      // 
      // _username
      // 
      this._username.AutoSize = true;
      this._username.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._username.Caption = "Username";
      this._username.Description = "Username to access the database";
      this._username.Dock = global::System.Windows.Forms.DockStyle.Top;
      this._username.EditMaximumSize = new global::System.Drawing.Size(380, 0);
      this._username.Location = new global::System.Drawing.Point(10, 265);
      this._username.Margin = new global::System.Windows.Forms.Padding(5);
      this._username.Name = "_username";
      this._username.Size = new global::System.Drawing.Size(918, 75);
      this._username.TabIndex = 3;
      this._username.TextEditProperties.ShowNullValuePromptWhenFocused = true;
      // 
      // PostgresConnectionView
      // 
      this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._table);
      this.Name = "PostgresConnectionView";
      this.Size = new global::System.Drawing.Size(938, 543);
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      ((global::System.ComponentModel.ISupportInitialize)(this._password.TextEditProperties)).EndInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._database.TextEditProperties)).EndInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
      ((global::System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private global::Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
    private global::Garvanex.Controls.UserControls.CscTextBox _password;
    private global::Garvanex.Controls.UserControls.CscTextBox _database;
    private global::Garvanex.Controls.UserControls.CscTextBox _host;
    private global::Garvanex.Controls.UserControls.CscTextBox _port;
    private global::Garvanex.Controls.UserControls.CscTextBox _username;
  }
}

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    partial class MailServerDetailView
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MailServerDetailView));
            this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._aggregationTime = new Garvanex.Controls.UserControls.CscTextBox();
            this._aggregationCount = new Garvanex.Controls.UserControls.CscTextBox();
            this._sender = new Garvanex.Controls.UserControls.CscTextBox();
            this._securityMode = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._username = new Garvanex.Controls.UserControls.CscTextBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._port = new Garvanex.Controls.UserControls.CscTextBox();
            this._host = new Garvanex.Controls.UserControls.CscTextBox();
            ((System.ComponentModel.ISupportInitialize) (this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit2Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._aggregationTime.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._aggregationCount.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._sender.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._host.TextEditProperties)).BeginInit();
            this.SuspendLayout();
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
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._aggregationTime, 0, 8);
            this._table.Controls.Add(this._aggregationCount, 0, 7);
            this._table.Controls.Add(this._sender, 0, 6);
            this._table.Controls.Add(this._securityMode, 0, 5);
            this._table.Controls.Add(this._username, 0, 3);
            this._table.Controls.Add(this._password, 0, 4);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._port, 0, 2);
            this._table.Controls.Add(this._host, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _aggregationTime
            // 
            resources.ApplyResources(this._aggregationTime, "_aggregationTime");
            this._aggregationTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._aggregationTime.Name = "_aggregationTime";
            // 
            // _aggregationCount
            // 
            resources.ApplyResources(this._aggregationCount, "_aggregationCount");
            this._aggregationCount.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._aggregationCount.Name = "_aggregationCount";
            // 
            // _sender
            // 
            resources.ApplyResources(this._sender, "_sender");
            this._sender.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sender.Name = "_sender";
            // 
            // _securityMode
            // 
            resources.ApplyResources(this._securityMode, "_securityMode");
            this._securityMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._securityMode.Name = "_securityMode";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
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
            // MailServerDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "MailServerDetailView";
            ((System.ComponentModel.ISupportInitialize) (this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit2Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._aggregationTime.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._aggregationCount.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._sender.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._host.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

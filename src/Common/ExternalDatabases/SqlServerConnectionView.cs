/*
 * A WinForms view for SQL Server connection settings: five captioned text boxes (server, port,
 * database, user name, password) stacked in a one-column table. When a view model is attached,
 * each box's EditValue is bound to the matching view model property, an error manager is
 * registered over the view model, and the captions are copied into the view model's FieldNames
 * map. Unbinding clears the bindings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    public class SqlServerConnectionView : Controls.Controls.CscXtraView
    {
        #region Data

        private IContainer components;

        private Controls.Layouts.CscTableLayoutPanel _table;

        private Controls.UserControls.CscTextBox _database;
        private Controls.UserControls.CscTextBox _host;
        private Controls.UserControls.CscTextBox _port;
        private Controls.UserControls.CscTextBox _username;
        private Controls.UserControls.CscTextBox _password;

        #endregion
        /// <summary>
        /// Both handlers are hooked after InitializeComponent, so the text boxes they bind to
        /// already exist.
        /// </summary>
        public SqlServerConnectionView()
        {
            InitializeComponent();

            ViewModelBinding += GenericDatabaseSetupView_ViewModelBinding;
            ViewModelUnbinding += GenericDatabaseSetupView_ViewModelUnbinding;
        }

        private void GenericDatabaseSetupView_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so attaching any other view model type throws InvalidCastException.
            var viewModel = (SqlServerConnectionViewModel)ViewModel;

            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Server);
            // Text that cannot be parsed as an integer becomes -1 rather than an error. The view
            // model treats -1 like the default port and leaves it out of the server string.
            ControlBindings.AddBinding(control: _port.TextEdit, controlProperty: x => x.EditValue,
                viewModel: viewModel, viewModelProperty: x => x.Port,
                formatter: x => x, 
                parser: x => Csc.Infrastructure.Bindings.Helpers.ParseInt(x, defaultValue: -1));
            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel, x => x.Password);
            ControlBindings.AddBinding(_database.TextEdit, x => x.EditValue, viewModel, x => x.Database);

            // The error manager reads its errors from the view model that was just bound, so the
            // validation rules defined there show against these controls.
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });

            // The keys are the view model's property names, so each one is paired with the caption
            // the user sees for that field.
            viewModel.FieldNames["Server"] = _host.Caption;
            viewModel.FieldNames["Port"] = _port.Caption;
            viewModel.FieldNames["Username"] = _username.Caption;
            viewModel.FieldNames["Database"] = _database.Caption;
            viewModel.FieldNames["Password"] = _password.Caption;
        }

        private void GenericDatabaseSetupView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings added in the binding handler, so the controls stop tracking a
            // view model that has been detached.
            ControlBindings.Clear();
        }

        #region Designer generated code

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

        private void InitializeComponent()
        {
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._password = new Garvanex.Controls.UserControls.CscTextBox();
            this._database = new Garvanex.Controls.UserControls.CscTextBox();
            this._host = new Garvanex.Controls.UserControls.CscTextBox();
            this._port = new Garvanex.Controls.UserControls.CscTextBox();
            this._username = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._database.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.AutoSize = true;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._password, 0, 4);
            this._table.Controls.Add(this._database, 0, 2);
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.Controls.Add(this._username, 0, 3);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 5;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.Size = new System.Drawing.Size(748, 435);
            this._table.TabIndex = 0;
            // 
            // _password
            // 
            this._password.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._password.AutoSize = true;
            this._password.Caption = "Password";
            this._password.Description = "Password to access the database";
            this._password.Dock = System.Windows.Forms.DockStyle.Top;
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.Location = new System.Drawing.Point(10, 350);
            this._password.Margin = new System.Windows.Forms.Padding(5);
            this._password.Name = "_password";
            this._password.Size = new System.Drawing.Size(728, 75);
            this._password.TabIndex = 4;
            this._password.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _database
            // 
            this._database.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._database.AutoSize = true;
            this._database.Caption = "Database";
            this._database.Description = "Database name";
            this._database.Dock = System.Windows.Forms.DockStyle.Top;
            this._database.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._database.Location = new System.Drawing.Point(10, 180);
            this._database.Margin = new System.Windows.Forms.Padding(5);
            this._database.Name = "_database";
            this._database.Size = new System.Drawing.Size(728, 75);
            this._database.TabIndex = 2;
            // 
            // _host
            // 
            this._host.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._host.AutoSize = true;
            this._host.Caption = "Server";
            this._host.Description = "SQL Server host\\instance";
            this._host.Dock = System.Windows.Forms.DockStyle.Top;
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Location = new System.Drawing.Point(10, 10);
            this._host.Margin = new System.Windows.Forms.Padding(5);
            this._host.Name = "_host";
            this._host.Size = new System.Drawing.Size(728, 75);
            this._host.TabIndex = 0;
            // 
            // _port
            // 
            this._port.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._port.AutoSize = true;
            this._port.Caption = "Port";
            this._port.Description = "Port number";
            this._port.Dock = System.Windows.Forms.DockStyle.Top;
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Location = new System.Drawing.Point(10, 95);
            this._port.Margin = new System.Windows.Forms.Padding(5);
            this._port.Name = "_port";
            this._port.Size = new System.Drawing.Size(728, 75);
            this._port.TabIndex = 1;
            this._port.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // _username
            // 
            this._username.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._username.AutoSize = true;
            this._username.Caption = "Username";
            this._username.Description = "Username to access the database";
            this._username.Dock = System.Windows.Forms.DockStyle.Top;
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Location = new System.Drawing.Point(10, 265);
            this._username.Margin = new System.Windows.Forms.Padding(5);
            this._username.Name = "_username";
            this._username.Size = new System.Drawing.Size(728, 75);
            this._username.TabIndex = 3;
            this._username.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // SqlServerConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "SqlServerConnectionView";
            this.Size = new System.Drawing.Size(748, 514);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._database.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

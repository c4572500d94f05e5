/*
 * Presents a five-field form for MySQL connection settings and ties it to a
 * MySqlConnectionViewModel. The designer code stacks host, port, database, username and password
 * editors in a single-column table, in that row and tab order, and masks the password editor. When
 * the base view raises ViewModelBinding, each editor's EditValue is bound to the matching
 * view-model property, an error manager is registered against the view model, and the editor
 * captions are copied into the view model's FieldNames. ViewModelUnbinding clears the bindings
 * again.
 */
using System.Windows.Forms;

using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;


namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    public class MySqlConnectionView : Garvanex.Controls.Controls.CscXtraView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private CscTextBox _password;
        private CscTextBox _database;
        private CscTextBox _host;
        private CscTextBox _port;
        private CscTextBox _username;

        public MySqlConnectionView()
        {
            this.InitializeComponent();
            // The handlers are subscribed after InitializeComponent, so the editors they use
            // already exist when a view model is bound.
            this.ViewModelBinding += GenericDatabaseSetupView_ViewModelBinding;
            this.ViewModelUnbinding += GenericDatabaseSetupView_ViewModelUnbinding;
        }

        void GenericDatabaseSetupView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Clears ControlBindings when the view model is detached, the counterpart of the
            // binding handler below.
            ControlBindings.Clear();
        }

        void GenericDatabaseSetupView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if the base view holds any other view-model
            // type, so this view only works with MySqlConnectionViewModel.
            var binding = (MySqlConnectionViewModel)ViewModel;

            // OnPropertyChanged writes each edit to the view model as the editor value changes,
            // not when the control loses focus.
            ControlBindings.AddBinding(_host.TextEdit,
                                       x => x.EditValue,
                                       binding,
                                       x => x.Host,
                                       null,
                                       null,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // Port is the only binding given conversion delegates, because its target is an int?
            // rather than a string; the editor text goes through ParseInt with -1 as its argument.
            ControlBindings.AddBinding(_port.TextEdit,
                                       x => x.EditValue,
                                       binding,
                                       x => x.Port,
                                       x => x,
                                       x => x.ParseInt(-1),
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.TextEdit,
                                       x => x.EditValue,
                                       binding,
                                       x => x.Username,
                                       null,
                                       null,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit,
                                       x => x.EditValue,
                                       binding,
                                       x => x.Password,
                                       null,
                                       null,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_database.TextEdit,
                                       x => x.EditValue,
                                       binding,
                                       x => x.Database,
                                       null,
                                       null,
                                       DataSourceUpdateMode.OnPropertyChanged);

            // The error manager takes the view model itself as its data source, and that view
            // model's validation rules are added in its constructor.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Keys must match the view-model property names exactly; each one maps a property to
            // the caption on its editor, so changing a caption in the designer changes the value
            // stored here.
            binding.FieldNames["Host"] = _host.Caption;
            binding.FieldNames["Port"] = _port.Caption;
            binding.FieldNames["Username"] = _username.Caption;
            binding.FieldNames["Database"] = _database.Caption;
            binding.FieldNames["Password"] = _password.Caption;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Only container-held components are released here; child controls are disposed by
                // the base class through its Controls collection.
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
            this._table = new Controls.Layouts.CscTableLayoutPanel();
            this._password = new CscTextBox();
            this._database = new CscTextBox();
            this._host = new CscTextBox();
            this._port = new CscTextBox();
            this._username = new CscTextBox();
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
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
            this._table.Size = new System.Drawing.Size(332, 435);
            this._table.TabIndex = 0;
            // 
            // _password
            // 
            this._password.AutoSize = true;
            this._password.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._password.Caption = "Password";
            this._password.Description = "Password to access the database";
            this._password.Dock = System.Windows.Forms.DockStyle.Top;
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.Location = new System.Drawing.Point(10, 350);
            this._password.Margin = new System.Windows.Forms.Padding(5);
            this._password.Name = "_password";
            this._password.Size = new System.Drawing.Size(312, 75);
            this._password.TabIndex = 4;
            this._password.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _database
            // 
            this._database.AutoSize = true;
            this._database.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._database.Caption = "Database";
            this._database.Description = "Database name";
            this._database.Dock = System.Windows.Forms.DockStyle.Top;
            this._database.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._database.Location = new System.Drawing.Point(10, 180);
            this._database.Margin = new System.Windows.Forms.Padding(5);
            this._database.Name = "_database";
            this._database.Size = new System.Drawing.Size(312, 75);
            this._database.TabIndex = 2;
            // 
            // _host
            // 
            this._host.AutoSize = true;
            this._host.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._host.Caption = "Host";
            this._host.Description = "Host";
            this._host.Dock = System.Windows.Forms.DockStyle.Top;
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Location = new System.Drawing.Point(10, 10);
            this._host.Margin = new System.Windows.Forms.Padding(5);
            this._host.Name = "_host";
            this._host.Size = new System.Drawing.Size(312, 75);
            this._host.TabIndex = 0;
            // 
            // _port
            // 
            this._port.AutoSize = true;
            this._port.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._port.Caption = "Port";
            this._port.Description = "Port number";
            this._port.Dock = System.Windows.Forms.DockStyle.Top;
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Location = new System.Drawing.Point(10, 95);
            this._port.Margin = new System.Windows.Forms.Padding(5);
            this._port.Name = "_port";
            this._port.Size = new System.Drawing.Size(312, 75);
            this._port.TabIndex = 1;
            this._port.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // _username
            // 
            this._username.AutoSize = true;
            this._username.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._username.Caption = "Username";
            this._username.Description = "Username to access the database";
            this._username.Dock = System.Windows.Forms.DockStyle.Top;
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Location = new System.Drawing.Point(10, 265);
            this._username.Margin = new System.Windows.Forms.Padding(5);
            this._username.Name = "_username";
            this._username.Size = new System.Drawing.Size(312, 75);
            this._username.TabIndex = 3;
            this._username.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // MySqlConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "MySqlConnectionView";
            this.Size = new System.Drawing.Size(332, 433);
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

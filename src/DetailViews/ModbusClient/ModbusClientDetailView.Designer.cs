using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    partial class ModbusClientDetailView
    {
        private System.ComponentModel.IContainer components;

        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscCheckBox _enabled;
        private Controls.UserControls.CscTextBox _deviceId;
        private Controls.UserControls.CscIconEditBox _server;
        private Controls.UserControls.CscTextBox _title;
        private Controls.UserControls.CscTextBox _port;
        private Controls.UserControls.CscTextBox _host;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusClientDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            _deviceId = new Garvanex.Controls.UserControls.CscTextBox();
            _server = new Garvanex.Controls.UserControls.CscIconEditBox();
            _title = new Garvanex.Controls.UserControls.CscTextBox();
            _port = new Garvanex.Controls.UserControls.CscTextBox();
            _host = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_deviceId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_host.TextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(_enabled, 0, 1);
            this._table.Controls.Add(_deviceId, 0, 5);
            this._table.Controls.Add(_server, 0, 2);
            this._table.Controls.Add(_title, 0, 0);
            this._table.Controls.Add(_port, 0, 4);
            this._table.Controls.Add(_host, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _enabled
            // 
            resources.ApplyResources(_enabled, "_enabled");
            _enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enabled.IsDescriptionVisible = true;
            _enabled.Name = "_enabled";
            // 
            // _deviceId
            // 
            resources.ApplyResources(_deviceId, "_deviceId");
            _deviceId.EditMaximumSize = new Size(380, 0);
            _deviceId.Name = "_deviceId";
            // 
            // _server
            // 
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new Size(0, 0);
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";
            // 
            // _port
            // 
            resources.ApplyResources(_port, "_port");
            _port.EditMaximumSize = new Size(380, 0);
            _port.Name = "_port";
            // 
            // _host
            // 
            resources.ApplyResources(_host, "_host");
            _host.EditMaximumSize = new Size(380, 0);
            _host.Name = "_host";
            // 
            // ModbusClientDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this._table);
            Name = "ModbusClientDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_deviceId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_host.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

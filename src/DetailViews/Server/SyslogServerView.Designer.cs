namespace Garvanex.Shell.Views.DetailViews.Server
{
	public partial class SyslogServerView
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyslogServerView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._format = new Garvanex.Controls.UserControls.CscLookupEditBox2();
			this._protocol = new Garvanex.Controls.UserControls.CscLookupEditBox2();
			this._port = new Garvanex.Controls.UserControls.CscTextBox();
			this._configMode = new Garvanex.Controls.UserControls.CscLookupEditBox2();
			this._host = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._format.LookUpEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._protocol.LookUpEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._configMode.LookUpEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._format, 0, 4);
			this._table.Controls.Add(this._protocol, 0, 3);
			this._table.Controls.Add(this._port, 0, 2);
			this._table.Controls.Add(this._configMode, 0, 0);
			this._table.Controls.Add(this._host, 0, 1);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _format
			// 
			resources.ApplyResources(this._format, "_format");
			this._format.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._format.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_format.LookUpEditProperties.AutoHeight")));
			this._format.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_format.LookUpEditProperties.Buttons"))))});
			this._format.Name = "_format";
			// 
			// _protocol
			// 
			resources.ApplyResources(this._protocol, "_protocol");
			this._protocol.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._protocol.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_protocol.LookUpEditProperties.AutoHeight")));
			this._protocol.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_protocol.LookUpEditProperties.Buttons"))))});
			this._protocol.Name = "_protocol";
			// 
			// _port
			// 
			resources.ApplyResources(this._port, "_port");
			this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._port.Name = "_port";
			// 
			// _configMode
			// 
			resources.ApplyResources(this._configMode, "_configMode");
			this._configMode.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._configMode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_configMode.LookUpEditProperties.AutoHeight")));
			this._configMode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_configMode.LookUpEditProperties.Buttons"))))});
			this._configMode.Name = "_configMode";
			// 
			// _host
			// 
			resources.ApplyResources(this._host, "_host");
			this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._host.Name = "_host";
			// 
			// SyslogServerView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "SyslogServerView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._format.LookUpEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._protocol.LookUpEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._configMode.LookUpEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _host;
		private Garvanex.Controls.UserControls.CscLookupEditBox2 _configMode;
		private Garvanex.Controls.UserControls.CscLookupEditBox2 _format;
		private Garvanex.Controls.UserControls.CscLookupEditBox2 _protocol;
		private Garvanex.Controls.UserControls.CscTextBox _port;
	}
}

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	using System.ComponentModel;

	partial class ConnectionSettingsPageView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingsPageView));
			this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this._upnp = new Garvanex.Controls.UserControls.CscCheckBox();
			this._publicVmsPort = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._upnp.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._publicVmsPort.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.ControlPanel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.DrawLine = true;
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Edit;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._publicVmsPort, 0, 1);
			this._table.Controls.Add(this._upnp, 0, 0);
			this._table.Name = "_table";
			// 
			// _scrollable
			// 
			this._scrollable.BackColor = System.Drawing.Color.Transparent;
			this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			// 
			// _scrollable.Panel
			// 
			this._scrollable.Panel.Controls.Add(this._table);
			// 
			// _upnp
			// 
			this._upnp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cscCheckBox1.Appearance.BackColor")));
			this._upnp.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._upnp, "_upnp");
			this._upnp.Checked = false;
			this._upnp.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("cscCheckBox1.CheckEditProperties.AutoHeight")));
			this._upnp.CheckEditProperties.AutoWidth = true;
			this._upnp.CheckEditProperties.Caption = resources.GetString("cscCheckBox1.CheckEditProperties.Caption");
			this._upnp.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._upnp.CheckEditProperties.FullFocusRect = true;
			this._upnp.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
			this._upnp.IsDescriptionVisible = true;
			this._upnp.Name = "_upnp";
			// 
			// _publicVmsPort
			// 
			resources.ApplyResources(this._publicVmsPort, "_publicVmsPort");
			this._publicVmsPort.Cursor = System.Windows.Forms.Cursors.Default;
			this._publicVmsPort.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._publicVmsPort.Name = "_publicVmsPort";
			// 
			// ConnectionSettingsPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._header);
			this.Name = "ConnectionSettingsPageView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._upnp.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._publicVmsPort.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	#endregion

		private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
		private Garvanex.Controls.UserControls.CscTextBox _publicVmsPort;
		private Garvanex.Controls.UserControls.CscCheckBox _upnp;
	}
}

namespace Garvanex.Shell.Views.DetailViews.Server
{
	partial class ServerDetailView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._openVezhaPluginConfiguration = new Garvanex.Controls.Controls.CscSimpleButton();
			this._showVcaLicense = new Garvanex.Controls.Controls.CscSimpleButton();
			this._mirroring = new Garvanex.Controls.UserControls.CscCheckBox();
			this._failover = new Garvanex.Controls.UserControls.CscCheckBox();
			this._line1 = new Garvanex.Controls.UserControls.CscLine();
			this._roles = new DevExpress.XtraEditors.LabelControl();
			this._key = new Garvanex.Controls.UserControls.CscTextBox();
			this._synchronizationMode = new Garvanex.Controls.UserControls.CscLookupEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._mirroring.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._failover.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._key.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._openVezhaPluginConfiguration, 0, 8);
			this._table.Controls.Add(this._showVcaLicense, 0, 7);
			this._table.Controls.Add(this._mirroring, 0, 6);
			this._table.Controls.Add(this._failover, 0, 5);
			this._table.Controls.Add(this._line1, 0, 4);
			this._table.Controls.Add(this._roles, 0, 3);
			this._table.Controls.Add(this._key, 0, 2);
			this._table.Controls.Add(this._synchronizationMode, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _openVezhaPluginConfiguration
			// 
			resources.ApplyResources(this._openVezhaPluginConfiguration, "_openVezhaPluginConfiguration");
			this._openVezhaPluginConfiguration.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Link;
			this._openVezhaPluginConfiguration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LinkButton;
			this._openVezhaPluginConfiguration.Name = "_openVezhaPluginConfiguration";
			this._openVezhaPluginConfiguration.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// _showVcaLicense
			// 
			resources.ApplyResources(this._showVcaLicense, "_showVcaLicense");
			this._showVcaLicense.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Link;
			this._showVcaLicense.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LinkButton;
			this._showVcaLicense.Name = "_showVcaLicense";
			this._showVcaLicense.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// _mirroring
			// 
			resources.ApplyResources(this._mirroring, "_mirroring");
			this._mirroring.Checked = false;
			this._mirroring.CheckEditEnabled = false;
			this._mirroring.CheckEditProperties.Caption = resources.GetString("_mirroring.CheckEditProperties.Caption");
			this._mirroring.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._mirroring.IsDescriptionVisible = true;
			this._mirroring.Name = "_mirroring";
			// 
			// _failover
			// 
			resources.ApplyResources(this._failover, "_failover");
			this._failover.Checked = false;
			this._failover.CheckEditProperties.Caption = resources.GetString("_failover.CheckEditProperties.Caption");
			this._failover.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._failover.IsDescriptionVisible = true;
			this._failover.Name = "_failover";
			// 
			// _line1
			// 
			resources.ApplyResources(this._line1, "_line1");
			this._line1.LineWidth = 1;
			this._line1.Name = "_line1";
			this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _roles
			// 
			this._roles.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_roles.Appearance.Font")));
			resources.ApplyResources(this._roles, "_roles");
			this._roles.Name = "_roles";
			// 
			// _key
			// 
			resources.ApplyResources(this._key, "_key");
			this._key.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._key.Name = "_key";
			// 
			// _synchronizationMode
			// 
			resources.ApplyResources(this._synchronizationMode, "_synchronizationMode");
			this._synchronizationMode.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._synchronizationMode.Name = "_synchronizationMode";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// ServerDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "ServerDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._mirroring.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._failover.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._key.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscCheckBox _failover;
		private Garvanex.Controls.UserControls.CscLine _line1;
		private DevExpress.XtraEditors.LabelControl _roles;
		private Garvanex.Controls.UserControls.CscTextBox _key;
		private Garvanex.Controls.UserControls.CscLookupEditBox _synchronizationMode;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		private Garvanex.Controls.UserControls.CscCheckBox _mirroring;
		private Garvanex.Controls.Controls.CscSimpleButton _showVcaLicense;
		private Garvanex.Controls.Controls.CscSimpleButton _openVezhaPluginConfiguration;
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.SecurityZoneConfig
{
	partial class SecurityZoneConfigDetailPageView
	{
		private IContainer components;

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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityZoneConfigDetailPageView));
			this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._container = new CscScrollableControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._channelId = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._systemId = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._accessControlId = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._container.Panel.SuspendLayout();
			this._container.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._channelId.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._systemId.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._accessControlId.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// Header.Panel
			// 
			resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
			this.Header.ControlPanel.Name = "Panel";
			this.Header.DrawLine = new System.Nullable<bool>(true);
			this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Full;
			this.Header.IsFormHeader = true;
			this.Header.Name = "Header";
			// 
			// _container
			// 
			this._container.BackColor = System.Drawing.Color.Transparent;
			this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			resources.ApplyResources(this._container, "_container");
			this._container.Name = "_container";
			// 
			// _container.Panel
			// 
			this._container.Panel.Controls.Add(this._table);
			this._container.Panel.Controls.Add(this.Header);
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._channelId, 0, 3);
			this._table.Controls.Add(this._systemId, 0, 2);
			this._table.Controls.Add(this._accessControlId, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _channelId
			// 
			resources.ApplyResources(this._channelId, "_channelId");
			this._channelId.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._channelId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._channelId.IconTextEditProperties.Image = null;
			this._channelId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._channelId.IconTextEditProperties.ReadOnly = true;
			this._channelId.IsButtonVisible = true;
			this._channelId.Name = "_channelId";
			// 
			// _systemId
			// 
			resources.ApplyResources(this._systemId, "_systemId");
			this._systemId.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._systemId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._systemId.IconTextEditProperties.Image = null;
			this._systemId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._systemId.IconTextEditProperties.ReadOnly = true;
			this._systemId.IsButtonVisible = true;
			this._systemId.Name = "_systemId";
			// 
			// _accessControlId
			// 
			resources.ApplyResources(this._accessControlId, "_accessControlId");
			this._accessControlId.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._accessControlId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._accessControlId.IconTextEditProperties.Image = null;
			this._accessControlId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._accessControlId.IconTextEditProperties.ReadOnly = true;
			this._accessControlId.IsButtonVisible = true;
			this._accessControlId.Name = "_accessControlId";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// SecurityZoneConfigDetailPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._container);
			this.Name = "SecurityZoneConfigDetailPageView";
			this._container.Panel.ResumeLayout(false);
			this._container.Panel.PerformLayout();
			this._container.ResumeLayout(false);
			this._container.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._channelId.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._systemId.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._accessControlId.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#region Fields

		private CscScrollableControl _container;
		private CscTableLayoutPanel _table;

		private global::Garvanex.Controls.UserControls.CscIconEditBox _accessControlId;
		public global::Garvanex.Controls.UserControls.CscViewHeaderControl Header;
		private global::Garvanex.Controls.UserControls.CscTextBox _title;
		private global::Garvanex.Controls.UserControls.CscIconEditBox _systemId;
		private global::Garvanex.Controls.UserControls.CscIconEditBox _channelId;
		#endregion
	}
}

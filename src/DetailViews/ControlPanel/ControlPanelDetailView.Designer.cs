using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
    partial class ControlPanelDetailView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private CscTableLayoutPanel _table;
		private CscTextBox _title;
		private CscIconEditBox _server;
		private CscCheckBox _enabled;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanelDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
			this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._enabled, 0, 1);
			this._table.Controls.Add(this._server, 0, 2);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _enabled
			// 
			resources.ApplyResources(this._enabled, "_enabled");
			this._enabled.Checked = false;
			this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
			this._enabled.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._enabled.IsDescriptionVisible = true;
			this._enabled.Name = "_enabled";
			// 
			// _server
			// 
			resources.ApplyResources(this._server, "_server");
			this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._server.IconTextEditProperties.Image = null;
			this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
			this._server.IconTextEditProperties.ReadOnly = true;
			this._server.IsButtonVisible = true;
			this._server.Name = "_server";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// ControlPanelDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "ControlPanelDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

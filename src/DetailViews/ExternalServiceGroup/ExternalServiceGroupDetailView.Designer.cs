using Infrastructure = Csc.Infrastructure.Bindings;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup {
	partial class ExternalServiceGroupDetailView {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		private Garvanex.Controls.UserControls.CscIconBox _icon;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}



#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceGroupDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._icon = new Garvanex.Controls.UserControls.CscIconBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._icon, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _icon
			// 
			resources.ApplyResources(this._icon, "_icon");
			this._icon.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._icon.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._icon.IsButtonVisible = true;
			this._icon.Name = "_icon";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "ExternalServiceGroupDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
#endregion
	}
}

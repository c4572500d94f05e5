using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	partial class ListView {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			this._tableHeading = new Garvanex.Controls.UserControls.CscHeading2();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this.SuspendLayout();
			//
			//_grid
			//
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grid.Location = new System.Drawing.Point(0, 51);
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.Size = new System.Drawing.Size(352, 171);
			this._grid.TabIndex = 13;
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
			//
			//_gridView
			//
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.GridControl = this._grid;
			this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._gridView.IsGroupHotTrackEnabled = true;
			this._gridView.IsHotTrackEnabled = true;
			this._gridView.MinRowHeight = 0;
			this._gridView.Name = "_gridView";
			//
			//_tableHeading
			//
			this._tableHeading.AutoSize = true;
			this._tableHeading.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._tableHeading.Caption = "View caption";
			this._tableHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this._tableHeading.Location = new System.Drawing.Point(0, 0);
			this._tableHeading.Margin = new System.Windows.Forms.Padding(0);
			this._tableHeading.Name = "_tableHeading";
			this._tableHeading.Size = new System.Drawing.Size(352, 51);
			this._tableHeading.TabIndex = 14;
			//
			//ListView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._tableHeading);
			this.Name = "ListView";
			this.Size = new System.Drawing.Size(352, 222);
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private CscGridView _gridView;
		private CscGridControl _grid;
		private CscHeading2 _tableHeading;
	}
}

#pragma warning disable 1591

using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
	partial class DayPageView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayPageView));
			this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._delete = new Garvanex.Controls.Controls.CscSimpleButton();
			this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._add = new Garvanex.Controls.Controls.CscSimpleButton();
			this._edit = new Garvanex.Controls.Controls.CscSimpleButton();
			this._line1 = new Garvanex.Controls.UserControls.CscLine();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this._topTable.SuspendLayout();
			this._rightActionLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._grid, "_grid");
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
			// 
			// _gridView
			// 
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.DrawGroupLines = false;
			this._gridView.GridControl = this._grid;
			this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._gridView.IsGroupHotTrackEnabled = true;
			this._gridView.IsHotTrackEnabled = true;
			this._gridView.MaxRowHeight = 0;
			this._gridView.MinRowHeight = 0;
			this._gridView.Name = "_gridView";
			this._gridView.NoDataText = null;
			this._gridView.QuickSearchGridColumn = null;
			// 
			// _topTable
			// 
			this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
			this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
			resources.ApplyResources(this._topTable, "_topTable");
			this._topTable.Name = "_topTable";
			// 
			// _rightActionLayout
			// 
			this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ForcedDefaultColors;
			this._rightActionLayout.Controls.Add(this._delete);
			resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
			this._rightActionLayout.Name = "_rightActionLayout";
			// 
			// _delete
			// 
			this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
			this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
			resources.ApplyResources(this._delete, "_delete");
			this._delete.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this._delete.Name = "_delete";
			// 
			// _leftActionLayout
			// 
			this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ForcedDefaultColors;
			this._leftActionLayout.Controls.Add(this._add);
			this._leftActionLayout.Controls.Add(this._edit);
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _add
			// 
			this._add.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
			this._add.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
			resources.ApplyResources(this._add, "_add");
			this._add.Image = global::Garvanex.Shell.Images.icon_16_add;
			this._add.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this._add.Name = "_add";
			// 
			// _edit
			// 
			this._edit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
			this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
			resources.ApplyResources(this._edit, "_edit");
			this._edit.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this._edit.Name = "_edit";
			// 
			// _line1
			// 
			resources.ApplyResources(this._line1, "_line1");
			this._line1.LineWidth = 1;
			this._line1.Name = "_line1";
			this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Left;
			// 
			// DayPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._line1);
			this.Controls.Add(this._topTable);
			this.Name = "DayPageView";
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this._topTable.ResumeLayout(false);
			this._topTable.PerformLayout();
			this._rightActionLayout.ResumeLayout(false);
			this._rightActionLayout.PerformLayout();
			this._leftActionLayout.ResumeLayout(false);
			this._leftActionLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		protected CscFlowLayoutPanel _rightActionLayout;
		protected CscSimpleButton _add;
		protected CscSimpleButton _edit;
		protected CscSimpleButton _delete;
		protected CscFlowLayoutPanel _leftActionLayout;
		protected CscTableLayoutPanel _topTable;
		protected CscGridControl _grid;
		protected CscGridView _gridView;
		protected CscLine _line1;

		#endregion
	}
}

using Csc.Resources;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	public partial class UpgradeTasksTableView
	{
		private System.ComponentModel.IContainer components = null;
		protected Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid = null;
		protected Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView = null;
		protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable = null;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout = null;
		protected Garvanex.Controls.Controls.CscIconButton _delete = null;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout = null;
		protected Garvanex.Controls.Controls.CscSimpleButton _cancel = null;
		protected Garvanex.Controls.UserControls.CscLine _line1 = null;
		protected Garvanex.Controls.Controls.CscSimpleButton _download = null;
		protected Garvanex.Controls.Controls.CscSimpleButton _install = null;
		protected Garvanex.Controls.Controls.CscSimpleButton _resetConfiguration = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgradeTasksTableView));
			this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._delete = new Garvanex.Controls.Controls.CscIconButton();
			this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._download = new Garvanex.Controls.Controls.CscSimpleButton();
			this._install = new Garvanex.Controls.Controls.CscSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
			this._resetConfiguration = new Garvanex.Controls.Controls.CscSimpleButton();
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
			resources.ApplyResources(this._topTable, "_topTable");
			this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
			this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
			this._topTable.LineColor = System.Drawing.Color.Empty;
			this._topTable.LineWidth = 0F;
			this._topTable.Name = "_topTable";
			// 
			// _rightActionLayout
			// 
			resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
			this._rightActionLayout.Controls.Add(this._delete);
			this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Custom;
			this._rightActionLayout.Name = "_rightActionLayout";
			// 
			// _delete
			// 
			this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
			this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
			this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
			this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
			this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageButtonBig;
			this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImageButton;
			this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
			this._delete.Image = Images.icon_16_delete;
			this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._delete.Inflate = 0;
			this._delete.IsRounded = false;
			resources.ApplyResources(this._delete, "_delete");
			this._delete.Name = "_delete";
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._download);
			this._leftActionLayout.Controls.Add(this._install);
			this._leftActionLayout.Controls.Add(this._cancel);
			this._leftActionLayout.Controls.Add(this._resetConfiguration);
			this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Custom;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _download
			// 
			resources.ApplyResources(this._download, "_download");
			this._download.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageButtonBig;
			this._download.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Download;
			this._download.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this._download.Name = "_download";
			// 
			// _install
			// 
			resources.ApplyResources(this._install, "_install");
			this._install.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageButtonBig;
			this._install.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Download;
			this._install.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this._install.Name = "_install";
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageButtonBig;
			this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Download;
			this._cancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this._cancel.Name = "_cancel";
			// 
			// _resetConfiguration
			// 
			resources.ApplyResources(this._resetConfiguration, "_resetConfiguration");
			this._resetConfiguration.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageButtonBig;
			this._resetConfiguration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Download;
			this._resetConfiguration.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this._resetConfiguration.Name = "_resetConfiguration";
			// 
			// _line1
			// 
			resources.ApplyResources(this._line1, "_line1");
			this._line1.LineWidth = 1;
			this._line1.Name = "_line1";
			this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// UpgradeTasksTableView
			// 
			this.Controls.Add(this._grid);
			this.Controls.Add(this._line1);
			this.Controls.Add(this._topTable);
			this.Name = "UpgradeTasksTableView";
			resources.ApplyResources(this, "$this");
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
	}
}

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    partial class RecordingScheduleListEditor
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingScheduleListEditor));
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._leftFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._editProfileButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._rightFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._removeProfileButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.CscLine();
            this._add = new Garvanex.Controls.Controls.CscSimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this._leftFlowLayout.SuspendLayout();
            this._rightFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._leftFlowLayout, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightFlowLayout, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _leftFlowLayout
            // 
            resources.ApplyResources(this._leftFlowLayout, "_leftFlowLayout");
            this._leftFlowLayout.Controls.Add(this._add);
            this._leftFlowLayout.Controls.Add(this._editProfileButton);
            this._leftFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Toolbar;
            this._leftFlowLayout.Name = "_leftFlowLayout";
            // 
            // _editProfileButton
            // 
            resources.ApplyResources(this._editProfileButton, "_editProfileButton");
            this._editProfileButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolbarButton;
            this._editProfileButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._editProfileButton.Name = "_editProfileButton";
            this._editProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _rightFlowLayout
            // 
            resources.ApplyResources(this._rightFlowLayout, "_rightFlowLayout");
            this._rightFlowLayout.Controls.Add(this._removeProfileButton);
            this._rightFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Toolbar;
            this._rightFlowLayout.Name = "_rightFlowLayout";
            // 
            // _removeProfileButton
            // 
            resources.ApplyResources(this._removeProfileButton, "_removeProfileButton");
            this._removeProfileButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolbarButton;
            this._removeProfileButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._removeProfileButton.Name = "_removeProfileButton";
            this._removeProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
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
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _add
            // 
            resources.ApplyResources(this._add, "_add");
            this._add.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolbarButton;
            this._add.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._add.Image = Images.icon_16_add;
            this._add.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this._add.Name = "_add";
            // 
            // RecordingScheduleListEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.garvanexLine2);
            this.Controls.Add(this._grid);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RecordingScheduleListEditor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._leftFlowLayout.ResumeLayout(false);
            this._leftFlowLayout.PerformLayout();
            this._rightFlowLayout.ResumeLayout(false);
            this._rightFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Garvanex.Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _editProfileButton;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _removeProfileButton;
        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
        private Garvanex.Controls.UserControls.CscLine garvanexLine2;
        protected Garvanex.Controls.Controls.CscSimpleButton _add;
    }
}

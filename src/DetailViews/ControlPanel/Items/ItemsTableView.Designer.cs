namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
    partial class ItemsTableView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Garvanex.Shell.Views.DetailViews.ControlPanel.Items.ItemsTableView));
            this.Panel = new global::System.Windows.Forms.Panel();
            this._topTable = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new global::Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._moveUp = new global::Garvanex.Controls.Controls.CscIconButton();
            this._moveDown = new global::Garvanex.Controls.Controls.CscIconButton();
            this._delete = new global::Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new global::Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._new = new global::Garvanex.Controls.Controls.CscDropDownButton();
            this._caption = new global::Garvanex.Controls.Controls.CscLabel();
            this._itemsErrorHolder = new global::Garvanex.Controls.CustomRepositoryItem.ErrorHolder();
            this.cscLine1 = new global::Garvanex.Controls.UserControls.CscLine();
            this._rightTable = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscLine2 = new global::Garvanex.Controls.UserControls.CscLine();
            this._up = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._down = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._grid = new global::Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new global::Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this._rightTable.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = global::System.Drawing.Color.Maroon;
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _topTable
            // 
            resources.ApplyResources(this._topTable, "_topTable");
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.LineColor = global::System.Drawing.Color.Empty;
            this._topTable.LineWidth = 0F;
            this._topTable.Name = "_topTable";
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._moveUp);
            this._rightActionLayout.Controls.Add(this._moveDown);
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.UserControl;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _moveUp
            // 
            this._moveUp.Appearance.DisabledImage = ((global::System.Drawing.Image)(resources.GetObject("_moveUp.Appearance.DisabledImage")));
            this._moveUp.Appearance.HoverImage = ((global::System.Drawing.Image)(resources.GetObject("_moveUp.Appearance.HoverImage")));
            this._moveUp.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject("_moveUp.Appearance.Image")));
            this._moveUp.Appearance.PressedImage = ((global::System.Drawing.Image)(resources.GetObject("_moveUp.Appearance.PressedImage")));
            resources.ApplyResources(this._moveUp, "_moveUp");
            this._moveUp.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.GenericButton;
            this._moveUp.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            this._moveUp.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this._moveUp.Image = global::Garvanex.Shell.Images.icon_16_move_up;
            this._moveUp.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._moveUp.Name = "_moveUp";
            // 
            // _moveDown
            // 
            this._moveDown.Appearance.DisabledImage = ((global::System.Drawing.Image)(resources.GetObject("_moveDown.Appearance.DisabledImage")));
            this._moveDown.Appearance.HoverImage = ((global::System.Drawing.Image)(resources.GetObject("_moveDown.Appearance.HoverImage")));
            this._moveDown.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject("_moveDown.Appearance.Image")));
            this._moveDown.Appearance.PressedImage = ((global::System.Drawing.Image)(resources.GetObject("_moveDown.Appearance.PressedImage")));
            resources.ApplyResources(this._moveDown, "_moveDown");
            this._moveDown.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.GenericButton;
            this._moveDown.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            this._moveDown.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this._moveDown.Image = global::Garvanex.Shell.Images.icon_16_move_down;
            this._moveDown.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._moveDown.Name = "_moveDown";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((global::System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((global::System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((global::System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DangerButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            this._delete.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._new);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.Controls.Add(this._itemsErrorHolder);
            this._leftActionLayout.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.UserControl;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _new
            // 
            resources.ApplyResources(this._new, "_new");
            this._new.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DangerButton;
            this._new.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
            this._new.DropDownArrowStyle = global::DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this._new.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._new.Name = "_new";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Title;
            this._caption.Name = "_caption";
            // 
            // _itemsErrorHolder
            // 
            this._itemsErrorHolder.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DangerEdit;
            this._itemsErrorHolder.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.ExtraInfo;
            resources.ApplyResources(this._itemsErrorHolder, "_itemsErrorHolder");
            this._itemsErrorHolder.Name = "_itemsErrorHolder";
            this._itemsErrorHolder.TabStop = false;
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _rightTable
            // 
            resources.ApplyResources(this._rightTable, "_rightTable");
            this._rightTable.Controls.Add(this.cscLine2, 0, 0);
            this._rightTable.Controls.Add(this._up, 1, 1);
            this._rightTable.Controls.Add(this._down, 1, 2);
            this._rightTable.LineColor = global::System.Drawing.Color.Empty;
            this._rightTable.LineWidth = 0F;
            this._rightTable.Name = "_rightTable";
            // 
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = global::Garvanex.Controls.Editors.Orientation.Vertical;
            this._rightTable.SetRowSpan(this.cscLine2, 4);
            // 
            // _up
            // 
            resources.ApplyResources(this._up, "_up");
            this._up.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.InfoButton;
            this._up.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
            this._up.Image = global::Garvanex.Shell.Images.icon_16_move_up;
            this._up.ImageLocation = global::DevExpress.XtraEditors.ImageLocation.TopLeft;
            this._up.Name = "_up";
            this._up.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
            // 
            // _down
            // 
            resources.ApplyResources(this._down, "_down");
            this._down.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.InfoButton;
            this._down.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
            this._down.Image = global::Garvanex.Shell.Images.icon_16_move_down;
            this._down.ImageLocation = global::DevExpress.XtraEditors.ImageLocation.TopLeft;
            this._down.Name = "_down";
            this._down.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
            // 
            // _grid
            // 
            this._grid.Cursor = global::System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.DrawGroupLines = false;
            this._gridView.EnableInvertSelection = null;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = global::System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MaxRowHeight = 0;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            this._gridView.QuickSearchGridColumn = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._rightTable);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._topTable);
            this.Name = "ItemsTableView";
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this._rightTable.ResumeLayout(false);
            this._rightTable.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel Panel;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Controls.CscIconButton _moveUp;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private Garvanex.Controls.Controls.CscDropDownButton _new;
        protected Garvanex.Controls.Controls.CscLabel _caption;
        protected Garvanex.Controls.UserControls.CscLine cscLine1;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _rightTable;
        private Garvanex.Controls.Controls.CscSimpleButton _up;
        private Garvanex.Controls.Controls.CscSimpleButton _down;
        private Garvanex.Controls.CustomRepositoryItem.ErrorHolder _itemsErrorHolder;
        protected Garvanex.Controls.Controls.CscIconButton _moveDown;
        protected Garvanex.Controls.Controls.CscIconButton _delete;
        private Garvanex.Controls.UserControls.CscLine cscLine2;
        protected Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        protected Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
    }
}

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    using Controls.Controls;
    using Garvanex.Controls.Grids.CustomGrid;
    using Controls.Layouts;
    using Controls.UserControls;
    using TableViews;

    public partial class ActionsTableView
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsTableView));
            this._topTable = new CscTableLayoutPanel();
            this._line = new CscLine();
            this._rightActionLayout = new CscFlowLayoutPanel();
            this._delete = new CscIconButton();
            this._leftActionLayout = new CscFlowLayoutPanel();
            this._new = new CscDropDownButton();
            this._caption = new CscLabel();
            this._gridControl = new CscGridControl();
            this._gridView = new CscGridView();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _topTable
            // 
            this._topTable.AutoSize = true;
            this._topTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._topTable.ColumnCount = 3;
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.Controls.Add(this._line, 0, 1);
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Dock = System.Windows.Forms.DockStyle.Top;
            this._topTable.LineColor = System.Drawing.Color.Empty;
            this._topTable.LineWidth = 0F;
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Margin = new System.Windows.Forms.Padding(0);
            this._topTable.MinimumSize = new System.Drawing.Size(190, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 2;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._topTable.Size = new System.Drawing.Size(777, 51);
            this._topTable.TabIndex = 13;
            // 
            // _line
            // 
            this._line.AutoSize = true;
            this._line.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._topTable.SetColumnSpan(this._line, 3);
            this._line.Dock = System.Windows.Forms.DockStyle.Top;
            this._line.LineWidth = 1;
            this._line.Location = new System.Drawing.Point(0, 50);
            this._line.Margin = new System.Windows.Forms.Padding(0);
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this._line.Size = new System.Drawing.Size(777, 1);
            this._line.TabIndex = 8;
            // 
            // _rightActionLayout
            // 
            this._rightActionLayout.AutoSize = true;
            this._rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionBar;
            this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightActionLayout.Location = new System.Drawing.Point(706, 0);
            this._rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._rightActionLayout.Name = "_rightActionLayout";
            this._rightActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._rightActionLayout.Size = new System.Drawing.Size(71, 50);
            this._rightActionLayout.TabIndex = 1;
            this._rightActionLayout.WrapContents = false;
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            this._delete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.IconButton;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this._delete.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Image")));
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Location = new System.Drawing.Point(15, 10);
            this._delete.Margin = new System.Windows.Forms.Padding(5);
            this._delete.MinimumSize = new System.Drawing.Size(0, 30);
            this._delete.Name = "_delete";
            this._delete.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._delete.Size = new System.Drawing.Size(41, 30);
            this._delete.TabIndex = 0;
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.AutoSize = true;
            this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._leftActionLayout.Controls.Add(this._new);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionBar;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(185, 50);
            this._leftActionLayout.TabIndex = 0;
            this._leftActionLayout.WrapContents = false;
            // 
            // _new
            // 
            this._new.AutoSize = true;
            this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DropDownButton;
            this._new.Dock = System.Windows.Forms.DockStyle.Fill;
            this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this._new.Image = ((System.Drawing.Image)(resources.GetObject("_new.Image")));
            this._new.Location = new System.Drawing.Point(15, 10);
            this._new.Margin = new System.Windows.Forms.Padding(5);
            this._new.MinimumSize = new System.Drawing.Size(0, 30);
            this._new.Name = "_new";
            this._new.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._new.Size = new System.Drawing.Size(96, 30);
            this._new.TabIndex = 48;
            this._new.Text = "Action";
            // 
            // _caption
            // 
            this._caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            this._caption.Location = new System.Drawing.Point(121, 10);
            this._caption.Margin = new System.Windows.Forms.Padding(5);
            this._caption.MinimumSize = new System.Drawing.Size(0, 30);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(49, 30);
            this._caption.TabIndex = 49;
            this._caption.Text = "Actions";
            // 
            // _gridControl
            // 
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.Location = new System.Drawing.Point(0, 51);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Margin = new System.Windows.Forms.Padding(0);
            this._gridControl.Name = "_gridControl";
            this._gridControl.Size = new System.Drawing.Size(777, 290);
            this._gridControl.TabIndex = 14;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._gridView.DrawGroupLines = false;
            this._gridView.EnableInvertSelection = null;
            this._gridView.GridControl = this._gridControl;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MaxRowHeight = 0;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            this._gridView.QuickSearchGridColumn = null;
            // 
            // ActionsTableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._topTable);
            this.Name = "ActionsTableView";
            this.Size = new System.Drawing.Size(777, 341);
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected CscTableLayoutPanel _topTable;
        protected CscLine _line;
        protected CscFlowLayoutPanel _rightActionLayout;
        protected CscIconButton _delete;
        protected CscFlowLayoutPanel _leftActionLayout;
        private CscDropDownButton _new;
        private CscGridControl _gridControl;
        private CscGridView _gridView;
        protected CscLabel _caption;
    }
}

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions {
    partial class ResourcePermissionTreeListView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcePermissionTreeListView));
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._clearButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._treeView = new Garvanex.Controls.Grids.CustomTreeList.CscTreeList2();
            this._permissionColumn = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._inheritedFromColumn = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._commandFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._treeView)).BeginInit();
            this.SuspendLayout();
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._clearButton);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutControlWithYMargin;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _clearButton
            // 
            resources.ApplyResources(this._clearButton, "_clearButton");
            this._clearButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClearButton;
            this._clearButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Transparent;
            this._clearButton.Name = "_clearButton";
            this._clearButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _treeView
            // 
            this._treeView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("_treeView.Appearance.Empty.BackColor")));
            this._treeView.Appearance.Empty.Options.UseBackColor = true;
            this._treeView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("_treeView.Appearance.Row.BackColor")));
            this._treeView.Appearance.Row.Options.UseBackColor = true;
            this._treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._treeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._permissionColumn,
            this._inheritedFromColumn});
            resources.ApplyResources(this._treeView, "_treeView");
            this._treeView.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._treeView.KeyFieldName = "Id";
            this._treeView.Name = "_treeView";
            this._treeView.NoDataText = null;
            this._treeView.OptionsView.ShowCheckBoxes = true;
            this._treeView.ParentFieldName = "ParentId";
            this._treeView.PreviewFieldName = "Preview";
            this._permissionColumn.AppearanceCell.Options.UseTextOptions = true;
            this._permissionColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._permissionColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._permissionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._permissionColumn, "_permissionColumn");
            this._permissionColumn.FieldName = "Permission";
            this._permissionColumn.Name = "_permissionColumn";
            this._permissionColumn.OptionsColumn.AllowEdit = false;
            this._permissionColumn.OptionsColumn.AllowMove = false;
            this._permissionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this._inheritedFromColumn.AppearanceCell.Options.UseTextOptions = true;
            this._inheritedFromColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._inheritedFromColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._inheritedFromColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._inheritedFromColumn, "_inheritedFromColumn");
            this._inheritedFromColumn.FieldName = "InheritedFrom";
            this._inheritedFromColumn.Name = "_inheritedFromColumn";
            this._inheritedFromColumn.OptionsColumn.AllowMove = false;
            this._inheritedFromColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // ResourcePermissionTreeListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeView);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._commandFlowLayout);
            this.Name = "ResourcePermissionTreeListView";
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._treeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.UserControls.CscLine cscLine1;
        private Garvanex.Controls.Controls.CscSimpleButton _clearButton;
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeList2 _treeView;
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _permissionColumn;
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _inheritedFromColumn;
    }
}

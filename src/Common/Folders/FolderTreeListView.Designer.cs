namespace Garvanex.Shell.Views.Common.Folders {
    
    
    public partial class FolderTreeListView {
        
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
            this._displayTitle = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._repositoryItemGlyphSkinnedTextEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this._tree = new Garvanex.Controls.Grids.CustomTreeList.CscTreeList2();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            this.SuspendLayout();
            // 
            // _displayTitle
            // 
            this._displayTitle.AppearanceHeader.Options.UseTextOptions = true;
            this._displayTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._displayTitle.Caption = "TITLE";
            this._displayTitle.ColumnEdit = this._repositoryItemGlyphSkinnedTextEdit;
            this._displayTitle.FieldName = "DisplayText";
            this._displayTitle.Name = "_displayTitle";
            this._displayTitle.OptionsFilter.AllowAutoFilter = false;
            this._displayTitle.OptionsFilter.AllowFilter = false;
            this._displayTitle.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this._displayTitle.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this._displayTitle.Visible = true;
            this._displayTitle.VisibleIndex = 0;
            // 
            // _repositoryItemGlyphSkinnedTextEdit
            // 
            this._repositoryItemGlyphSkinnedTextEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._repositoryItemGlyphSkinnedTextEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this._repositoryItemGlyphSkinnedTextEdit.AutoHeight = false;
            this._repositoryItemGlyphSkinnedTextEdit.IsInstantUpdate = false;
            this._repositoryItemGlyphSkinnedTextEdit.Name = "_repositoryItemGlyphSkinnedTextEdit";
            // 
            // _tree
            // 
            this._tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this._tree.Appearance.Empty.Options.UseBackColor = true;
            this._tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
            this._tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._tree.Appearance.HeaderPanel.Options.UseFont = true;
            this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this._tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._tree.Appearance.Row.Options.UseBackColor = true;
            this._tree.Appearance.Row.Options.UseFont = true;
            this._tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
            this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
            this._tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._displayTitle});
            this._tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tree.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.KeyFieldName = "Id";
            this._tree.Location = new System.Drawing.Point(0, 0);
            this._tree.Margin = new System.Windows.Forms.Padding(0);
            this._tree.Name = "_tree";
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
            this._tree.OptionsBehavior.AutoPopulateColumns = false;
            this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this._tree.OptionsBehavior.Editable = false;
            this._tree.OptionsBehavior.EnableFiltering = true;
            this._tree.OptionsBehavior.PopulateServiceColumns = true;
            this._tree.OptionsBehavior.ReadOnly = true;
            this._tree.OptionsCustomization.AllowBandMoving = false;
            this._tree.OptionsCustomization.AllowBandResizing = false;
            this._tree.OptionsCustomization.AllowColumnMoving = false;
            this._tree.OptionsCustomization.AllowColumnResizing = false;
            this._tree.OptionsCustomization.AllowQuickHideColumns = false;
            this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this._tree.OptionsFilter.AllowFilterEditor = false;
            this._tree.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this._tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            this._tree.OptionsLayout.AddNewColumns = false;
            this._tree.OptionsMenu.EnableColumnMenu = false;
            this._tree.OptionsMenu.EnableFooterMenu = false;
            this._tree.OptionsMenu.ShowAutoFilterRowItem = false;
            this._tree.OptionsNavigation.AutoMoveRowFocus = true;
            this._tree.OptionsNavigation.UseTabKey = true;
            this._tree.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._tree.OptionsView.AllowGlyphSkinning = true;
            this._tree.OptionsView.AllowHtmlDrawHeaders = true;
            this._tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this._tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this._tree.OptionsView.ShowHorzLines = false;
            this._tree.OptionsView.ShowIndicator = false;
            this._tree.OptionsView.ShowVertLines = false;
            this._tree.ParentFieldName = "ParentId";
            this._tree.PreviewFieldName = "Preview";
            this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemGlyphSkinnedTextEdit});
            this._tree.RowHeight = 32;
            this._tree.Size = new System.Drawing.Size(507, 288);
            this._tree.TabIndex = 5;
            // 
            // FolderTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FolderTreeListView";
            this.Size = new System.Drawing.Size(507, 288);
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _displayTitle;
        
        private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit;
        
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeList2 _tree;
    }
}

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    partial class ObjectTreeListView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectTreeListView));
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._title = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this.repositoryItemGlyphSkinnedTextEdit1 = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._id = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGlyphSkinnedTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Both;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Channels";
            this._header.IsButtonPanelVisible = false;
            resources.ApplyResources(this._header, "_header");
            // 
            // _tree
            // 
            this._tree.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.Empty.BackColor")));
            this._tree.Appearance.Empty.Options.UseBackColor = true;
            this._tree.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.FocusedRow.BackColor")));
            this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
            this._tree.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("_tree.Appearance.HeaderPanel.Font")));
            this._tree.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.HeaderPanel.ForeColor")));
            this._tree.Appearance.HeaderPanel.Options.UseFont = true;
            this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._tree.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.HideSelectionRow.BackColor")));
            this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._tree.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.Row.BackColor")));
            this._tree.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("_tree.Appearance.Row.Font")));
            this._tree.Appearance.Row.Options.UseBackColor = true;
            this._tree.Appearance.Row.Options.UseFont = true;
            this._tree.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.SelectedRow.BackColor")));
            this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
            this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._title,
            this._id});
            this._tree.IsHotTrackEnabled = true;
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
            this._tree.OptionsBehavior.AllowIncrementalSearch = true;
            this._tree.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this._tree.OptionsBehavior.AutoNodeHeight = false;
            this._tree.OptionsBehavior.AutoPopulateColumns = false;
            this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this._tree.OptionsBehavior.Editable = false;
            this._tree.OptionsBehavior.EnableFiltering = true;
            this._tree.OptionsBehavior.PopulateServiceColumns = true;
            this._tree.OptionsBehavior.ReadOnly = true;
            this._tree.OptionsCustomization.AllowBandMoving = false;
            this._tree.OptionsCustomization.AllowColumnMoving = false;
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
            this._tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this._tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this._tree.OptionsView.ShowCheckBoxes = true;
            this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this._tree.OptionsView.ShowHorzLines = false;
            this._tree.OptionsView.ShowIndicator = false;
            this._tree.OptionsView.ShowVertLines = false;
            this._tree.ShowCheckboxInHeader = true;
            resources.ApplyResources(this._tree, "_tree");
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.LookAndFeel.SkinName = "CSC Default";
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // _title
            // 
            this._title.AppearanceCell.Options.UseTextOptions = true;
            this._title.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._title.AppearanceHeader.Options.UseTextOptions = true;
            this._title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._title, "_title");
            this._title.ColumnEdit = this.repositoryItemGlyphSkinnedTextEdit1;
            this._title.FieldName = "Text";
            this._title.ForceUpperCaseCaption = true;
            this._title.Name = "_title";
            this._title.OptionsColumn.AllowEdit = false;
            this._title.OptionsColumn.AllowMove = false;
            this._title.OptionsColumn.ReadOnly = true;
            this._title.OptionsFilter.AllowAutoFilter = false;
            this._title.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemGlyphSkinnedTextEdit1
            // 
            this.repositoryItemGlyphSkinnedTextEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemGlyphSkinnedTextEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemGlyphSkinnedTextEdit1, "repositoryItemGlyphSkinnedTextEdit1");
            this.repositoryItemGlyphSkinnedTextEdit1.IsInstantUpdate = false;
            this.repositoryItemGlyphSkinnedTextEdit1.Name = "repositoryItemGlyphSkinnedTextEdit1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // _id
            // 
            this._id.AppearanceCell.Options.UseTextOptions = true;
            this._id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._id.AppearanceHeader.Options.UseTextOptions = true;
            this._id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._id, "_id");
            this._id.FieldName = "SourceId";
            this._id.ForceUpperCaseCaption = true;
            this._id.Name = "_id";
            this._id.OptionsColumn.AllowEdit = false;
            this._id.OptionsColumn.AllowMove = false;
            this._id.OptionsColumn.FixedWidth = true;
            this._id.OptionsColumn.ReadOnly = true;
            this._id.OptionsFilter.AllowAutoFilter = false;
            this._id.OptionsFilter.AllowFilter = false;
            // 
            // ObjectTreeListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Name = "ObjectTreeListView";
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGlyphSkinnedTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.Grids.CustomTreeList.CscTreeListColumn _title;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit repositoryItemGlyphSkinnedTextEdit1;
        private Controls.Grids.CustomTreeList.CscTreeListColumn _id;
    }
}

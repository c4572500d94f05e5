namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
	partial class ItemsTreeView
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemsTreeView));
            this.Panel = new System.Windows.Forms.Panel();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._itemsErrorHolder = new Garvanex.Controls.CustomRepositoryItem.ErrorHolder();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._tree = new Garvanex.Controls.Grids.CustomTreeList.CscTreeList2();
            this._title = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._textEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this._options = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._optionsEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this._topTable.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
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
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Flyout;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.Controls.Add(this._itemsErrorHolder);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Flyout;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DisabledFlyout;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Primary;
            this._caption.Name = "_caption";
            // 
            // _itemsErrorHolder
            // 
            this._itemsErrorHolder.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Error;
            this._itemsErrorHolder.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Error;
            resources.ApplyResources(this._itemsErrorHolder, "_itemsErrorHolder");
            this._itemsErrorHolder.Name = "_itemsErrorHolder";
            this._itemsErrorHolder.TabStop = false;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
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
            this._tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._title,
            this._options});
            resources.ApplyResources(this._tree, "_tree");
            this._tree.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.KeyFieldName = "Id";
            this._tree.Name = "_tree";
            this._tree.NoDataText = null;
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
            this._tree.OptionsBehavior.AutoPopulateColumns = false;
            this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this._tree.OptionsBehavior.Editable = false;
            this._tree.OptionsBehavior.PopulateServiceColumns = true;
            this._tree.OptionsBehavior.ReadOnly = true;
            this._tree.OptionsCustomization.AllowBandMoving = false;
            this._tree.OptionsCustomization.AllowColumnMoving = false;
            this._tree.OptionsCustomization.AllowQuickHideColumns = false;
            this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this._tree.OptionsFilter.AllowFilterEditor = false;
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
            this._tree.OptionsView.ShowIndentAsRowStyle = true;
            this._tree.OptionsView.ShowIndicator = false;
            this._tree.OptionsView.ShowVertLines = false;
            this._tree.ParentFieldName = "ParentId";
            this._tree.PreviewFieldName = "Preview";
            this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._textEdit,
            this._optionsEdit});
            this._title.AppearanceHeader.Options.UseTextOptions = true;
            this._title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._title, "_title");
            this._title.ColumnEdit = this._textEdit;
            this._title.FieldName = "HtmlDisplayName";
            this._title.Name = "_title";
            this._title.OptionsFilter.AllowAutoFilter = false;
            this._title.OptionsFilter.AllowFilter = false;
            this._textEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this._textEdit, "_textEdit");
            this._textEdit.IsInstantUpdate = false;
            this._textEdit.Name = "_textEdit";
            // 
            // _options
            // 
            this._options.AppearanceHeader.Options.UseTextOptions = true;
            this._options.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._options, "_options");
            this._options.ColumnEdit = this._optionsEdit;
            this._options.FieldName = "HtmlInfo";
            this._options.Name = "_options";
            this._options.OptionsFilter.AllowAutoFilter = false;
            this._options.OptionsFilter.AllowFilter = false;
            this._optionsEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this._optionsEdit, "_optionsEdit");
            this._optionsEdit.IsInstantUpdate = false;
            this._optionsEdit.Name = "_optionsEdit";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._topTable);
            this.Name = "ItemsTreeView";
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Panel Panel;
		protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
		protected Garvanex.Controls.Controls.CscLabel _caption;
		protected Garvanex.Controls.UserControls.CscLine garvanexLine1;
		private Garvanex.Controls.Grids.CustomTreeList.CscTreeList2 _tree;
		private Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _title;
		private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _textEdit;
		private Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _options;
		private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _optionsEdit;
		private Garvanex.Controls.CustomRepositoryItem.ErrorHolder _itemsErrorHolder;
	}
}

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
  partial class XmlTreeListView
  {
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
            this._textEdit = new Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this._text = new Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._htmlEdit = new Controls.Editors.HtmlTextEdit.RepositoryItemHtmlTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._htmlEdit)).BeginInit();
            this.SuspendLayout();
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
            this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._text});
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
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
            this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this._tree.OptionsView.ShowHorzLines = false;
            this._tree.OptionsView.ShowIndicator = false;
            this._tree.OptionsView.ShowVertLines = false;
            this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
      this._htmlEdit});
            // 
            // _textEdit
            // 
            this._textEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._textEdit.AutoHeight = false;
            this._textEdit.IsInstantUpdate = false;
            this._textEdit.LookAndFeel.SkinName = "GARVANEX Default";
            this._textEdit.Name = "_textEdit";
            // 
            // _text
            // 
            this._text.AppearanceCell.Options.UseTextOptions = true;
            this._text.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._text.AppearanceHeader.Options.UseTextOptions = true;
            this._text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._text.Caption = "TITLE";
            this._text.ColumnEdit = this._htmlEdit;
            this._text.FieldName = "HtmlText";
            this._text.Name = "_text";
            this._text.OptionsFilter.AllowAutoFilter = false;
            this._text.OptionsFilter.AllowFilter = false;
            this._text.Visible = true;
            this._text.VisibleIndex = 0;
            // 
            // _htmlEdit
            // 
            this._htmlEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._htmlEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._htmlEdit.Name = "_htmlEdit";
            // 
            // XmlTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "XmlTreeListView";
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._htmlEdit)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private Controls.Grids.CustomTreeList.CscTreeListColumn _text;
    private Controls.Editors.HtmlTextEdit.RepositoryItemHtmlTextEdit _htmlEdit;
    private Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _textEdit;
  }
}

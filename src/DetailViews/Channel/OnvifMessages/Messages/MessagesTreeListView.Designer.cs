namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    partial class MessagesTreeListView 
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
            if (disposing && ( components != null ))
            {
                components.Dispose( );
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
            this._text = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._htmlTextEdit = new Garvanex.Controls.Editors.HtmlTextEdit.RepositoryItemHtmlTextEdit();
            this._time = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._textEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this._source = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._htmlTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit)).BeginInit();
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
            this._time,
            this._source,
            this._text});
            this._tree.CustomizationFormBounds = new System.Drawing.Rectangle(1100, 478, 216, 223);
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
            this._textEdit,
            this._htmlTextEdit});
            // 
            // _text
            // 
            this._text.AppearanceCell.Options.UseTextOptions = true;
            this._text.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._text.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._text.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._text.AppearanceHeader.Options.UseTextOptions = true;
            this._text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._text.Caption = "MESSAGE";
            this._text.ColumnEdit = this._htmlTextEdit;
            this._text.FieldName = "HtmlText";
            this._text.Name = "_text";
            this._text.OptionsFilter.AllowAutoFilter = false;
            this._text.OptionsFilter.AllowFilter = false;
            this._text.Visible = true;
            this._text.VisibleIndex = 2;
            this._text.Width = 520;
            // 
            // _htmlTextEdit
            // 
            this._htmlTextEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._htmlTextEdit.AutoHeight = false;
            this._htmlTextEdit.Name = "_htmlTextEdit";
            // 
            // _time
            // 
            this._time.AppearanceCell.Options.UseTextOptions = true;
            this._time.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._time.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._time.AppearanceHeader.Options.UseTextOptions = true;
            this._time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._time.Caption = "TIME";
            this._time.ColumnEdit = this._textEdit;
            this._time.FieldName = "Time";
            this._time.Name = "_time";
            this._time.OptionsColumn.FixedWidth = true;
            this._time.OptionsFilter.AllowAutoFilter = false;
            this._time.OptionsFilter.AllowFilter = false;
            this._time.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this._time.Visible = true;
            this._time.VisibleIndex = 0;
            this._time.Width = 200;
            // 
            // _textEdit
            // 
            this._textEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._textEdit.AutoHeight = false;
            this._textEdit.IsInstantUpdate = false;
            this._textEdit.Name = "_textEdit";
            // 
            // _source
            // 
            this._source.AppearanceCell.Options.UseTextOptions = true;
            this._source.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._source.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._source.AppearanceHeader.Options.UseTextOptions = true;
            this._source.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._source.Caption = "SOURCE";
            this._source.ColumnEdit = this._textEdit;
            this._source.FieldName = "Source";
            this._source.Name = "_source";
            this._source.OptionsColumn.FixedWidth = true;
            this._source.OptionsFilter.AllowAutoFilter = false;
            this._source.OptionsFilter.AllowFilter = false;
            this._source.Visible = true;
            this._source.VisibleIndex = 1;
            this._source.Width = 200;
            // 
            // MessagesTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MessagesTreeListView";
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._htmlTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private Controls.Grids.CustomTreeList.CscTreeListColumn _text;
        private Controls.Grids.CustomTreeList.CscTreeListColumn _time;
        private Controls.Grids.CustomTreeList.CscTreeListColumn _source;
        private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _textEdit;
        private Controls.Editors.HtmlTextEdit.RepositoryItemHtmlTextEdit _htmlTextEdit;
    }
}

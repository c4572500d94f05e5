namespace Garvanex.Shell.Views.DetailViews.Shared.Audit
{
    partial class AuditEventsFilterView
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

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _flow;
        private Garvanex.Controls.Controls.CscSimpleButton _clear;
        private Garvanex.Controls.Controls.CscSimpleButton _selectAll;
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeList2 _tree;
        private Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _text;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _repositoryItemTextEdit;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditEventsFilterView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._flow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._selectAll = new Garvanex.Controls.Controls.CscSimpleButton();
            this._clear = new Garvanex.Controls.Controls.CscSimpleButton();
            this._tree = new Garvanex.Controls.Grids.CustomTreeList.CscTreeList2();
            this._text = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._flow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.ControlPanel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.SearchPanel;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.Transparent;
            this._footer.Panel.Controls.Add(this._flow);
            this._footer.Panel.Name = "Panel";
            // 
            // _flow
            // 
            resources.ApplyResources(this._flow, "_flow");
            this._flow.Controls.Add(this._selectAll);
            this._flow.Controls.Add(this._clear);
            this._flow.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscCustomControl;
            this._flow.Name = "_flow";
            // 
            // _selectAll
            // 
            resources.ApplyResources(this._selectAll, "_selectAll");
            this._selectAll.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinkLabel;
            this._selectAll.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DeviceHealth;
            this._selectAll.Name = "_selectAll";
            this._selectAll.Click += new System.EventHandler(this._selectAll_Click);
            // 
            // _clear
            // 
            resources.ApplyResources(this._clear, "_clear");
            this._clear.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinkLabel;
            this._clear.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DeviceHealth;
            this._clear.Name = "_clear";
            this._clear.Click += new System.EventHandler(this._clear_Click);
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
            this._text});
            resources.ApplyResources(this._tree, "_tree");
            this._tree.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.IsHotTrackEnabled = true;
            this._tree.KeyFieldName = "Id";
            this._tree.Name = "_tree";
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
            this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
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
            this._tree.ParentFieldName = "ParentId";
            this._tree.PreviewFieldName = "Preview";
            this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemTextEdit});
            this._tree.ShowCheckboxInHeader = true;
            // 
            // _text
            // 
            this._text.AppearanceHeader.Options.UseTextOptions = true;
            this._text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._text, "_text");
            this._text.ColumnEdit = this._repositoryItemTextEdit;
            this._text.FieldName = "Text";
            this._text.Name = "_text";
            // 
            // _repositoryItemTextEdit
            // 
            resources.ApplyResources(this._repositoryItemTextEdit, "_repositoryItemTextEdit");
            this._repositoryItemTextEdit.Name = "_repositoryItemTextEdit";
            // 
            // AuditEventsFilterView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "AuditEventsFilterView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._flow.ResumeLayout(false);
            this._flow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}

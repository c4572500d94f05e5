namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    partial class AccessControlItemsPageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessControlItemsPageView));
            this._warning = new Garvanex.Controls.UserControls.CscBorder();
            this._warningLabel = new Garvanex.Controls.Controls.CscLabel();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._refresh = new Garvanex.Controls.Controls.CscNewHeaderIconButton();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._itemsTreeView = new AccessControlConfig.AccessControlItems.ItemsTreeView();
            this._editorHolder = new Csc.Views.PlaceHolderView();
            this._warning.Panel.SuspendLayout();
            this._warning.SuspendLayout();
            this._header.ControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _warning
            // 
            this._warning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_warning.Appearance.BackColor")));
            this._warning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._warning, "_warning");
            this._warning.Borders = Garvanex.Controls.UserControls.Borders.Bottom;
            this._warning.Name = "_warning";
            // 
            // _warning.Panel
            // 
            resources.ApplyResources(this._warning.Panel, "_warning.Panel");
            this._warning.Panel.BackColor = System.Drawing.Color.Transparent;
            this._warning.Panel.Controls.Add(this._warningLabel);
            this._warning.Panel.Name = "Panel";
            // 
            // _warningLabel
            // 
            this._warningLabel.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelSearchHint;
            this._warningLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GridView;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.BackColor = System.Drawing.Color.Transparent;
            this._header.ControlPanel.Controls.Add(this._refresh);
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = new System.Nullable<bool>(true);
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _refresh
            // 
            this._refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
            this._refresh.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_refresh.Appearance.ForeColor")));
            this._refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
            this._refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
            this._refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
            this._refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._refresh.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._refresh, "_refresh");
            this._refresh.Image = global::Garvanex.Shell.Images.icon_16_refresh;
            this._refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._refresh.IndentBetweenImageAndText = 2;
            this._refresh.Name = "_refresh";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _itemsTreeView
            // 
            resources.ApplyResources(this._itemsTreeView, "_itemsTreeView");
            this._itemsTreeView.Name = "_itemsTreeView";
            // 
            // _editorHolder
            // 
            resources.ApplyResources(this._editorHolder, "_editorHolder");
            this._editorHolder.Name = "_editorHolder";
            this._editorHolder.UseDefaultBindings = true;
            // 
            // AccessControlItemsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._itemsTreeView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorHolder);
            this.Controls.Add(this._warning);
            this.Controls.Add(this._header);
            this.Name = "AccessControlItemsPageView";
            this._warning.Panel.ResumeLayout(false);
            this._warning.Panel.PerformLayout();
            this._warning.ResumeLayout(false);
            this._warning.PerformLayout();
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Controls.CscSplitterControl _splitter;
        private Garvanex.Controls.UserControls.CscBorder _warning;
        private Garvanex.Controls.Controls.CscLabel _warningLabel;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscNewHeaderIconButton _refresh;
        private ItemsTreeView _itemsTreeView;
        private Csc.Views.PlaceHolderView _editorHolder;
    }
}

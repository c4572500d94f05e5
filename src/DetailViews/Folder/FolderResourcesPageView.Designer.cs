using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    partial class FolderResourcesPageView
    {
        private System.ComponentModel.IContainer components = null;
        private CscViewHeaderControl _header;
        private ResourceGridControl _resourcesGrid;
        private CscViewHeaderControl _caption;
        private CscNewHeaderIconButton _refresh;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderResourcesPageView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._refresh = new Garvanex.Controls.Controls.CscNewHeaderIconButton();
            this._resourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
            this._caption = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._header.ControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Controls.Add(this._refresh);
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 10);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this._header.ControlPanel.Size = new System.Drawing.Size(36, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Header;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(914, 51);
            this._header.TabIndex = 0;
            this._header.Text = "Resources";
            // 
            // _refresh
            // 
            this._refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
            this._refresh.Appearance.ForeColor = System.Drawing.Color.White;
            this._refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
            this._refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
            this._refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
            this._refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._refresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this._refresh.Dock = System.Windows.Forms.DockStyle.Left;
            this._refresh.Image = global::Garvanex.Shell.Images.icon_16_refresh;
            this._refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._refresh.IndentBetweenImageAndText = 2;
            this._refresh.Location = new System.Drawing.Point(0, 0);
            this._refresh.Margin = new System.Windows.Forms.Padding(0);
            this._refresh.Name = "_refresh";
            this._refresh.Padding = new System.Windows.Forms.Padding(5);
            this._refresh.Size = new System.Drawing.Size(30, 30);
            this._refresh.TabIndex = 20;
            // 
            // _resourcesGrid
            // 
            this._resourcesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resourcesGrid.Location = new System.Drawing.Point(0, 102);
            this._resourcesGrid.Margin = new System.Windows.Forms.Padding(0);
            this._resourcesGrid.Name = "_resourcesGrid";
            this._resourcesGrid.Size = new System.Drawing.Size(914, 186);
            this._resourcesGrid.TabIndex = 1;
            // 
            // _caption
            // 
            this._caption.AutoSize = true;
            this._caption.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._caption.ControlPanel.AutoSize = true;
            this._caption.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._caption.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._caption.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._caption.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._caption.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._caption.ControlPanel.Name = "Panel";
            this._caption.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._caption.ControlPanel.TabIndex = 17;
            this._caption.Dock = System.Windows.Forms.DockStyle.Top;
            this._caption.DrawLine = true;
            this._caption.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Caption;
            this._caption.IsFormHeader = false;
            this._caption.Location = new System.Drawing.Point(0, 51);
            this._caption.Margin = new System.Windows.Forms.Padding(0);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(914, 51);
            this._caption.TabIndex = 18;
            this._caption.Text = "Resources";
            // 
            // FolderResourcesPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourcesGrid);
            this.Controls.Add(this._caption);
            this.Controls.Add(this._header);
            this.Name = "FolderResourcesPageView";
            this.Size = new System.Drawing.Size(914, 288);
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders {
    partial class FolderResourcesView : CscXtraView {
        private System.ComponentModel.IContainer components = null;
        private ResourceGridControl _resourcesGrid;
        private CscViewHeaderControl _header;
        private CscViewFooterControl _footer;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._resourcesGrid = new Common.ResourceGridControl();
            this._header = new CscViewHeaderControl();
            this._footer = new CscViewFooterControl();
            this._footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _resourcesGrid
            // 
            this._resourcesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resourcesGrid.Location = new System.Drawing.Point(0, 51);
            this._resourcesGrid.Margin = new System.Windows.Forms.Padding(0);
            this._resourcesGrid.Name = "_resourcesGrid";
            this._resourcesGrid.Size = new System.Drawing.Size(670, 377);
            this._resourcesGrid.TabIndex = 3;
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 10);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.DrawLine = true;
            this._header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.ShowSearch | CscViewHeaderControl.ViewHeaderControlMode.ShowTitle;
            this._header.IsFormHeader = false;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(670, 51);
            this._header.TabIndex = 2;
            this._header.Text = "Resources";
            // 
            // _footer
            // 
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 428);
            this._footer.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.MinimumSize = new System.Drawing.Size(0, 60);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(670, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(670, 61);
            this._footer.TabIndex = 4;
            // 
            // FolderResourcesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourcesGrid);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "FolderResourcesView";
            this.Size = new System.Drawing.Size(670, 489);
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

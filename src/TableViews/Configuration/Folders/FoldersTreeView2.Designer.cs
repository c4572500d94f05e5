using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    partial class FoldersTreeView2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CscSplitContainer _splitContainer;
        private FoldersTreeView _foldersTreeView;
        private FolderResourcesView _folderResourcesView;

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
            this._splitContainer = new Garvanex.Controls.Controls.CscSplitContainer();
            this._foldersTreeView = new Garvanex.Shell.Views.TableViews.Configuration.Folders.FoldersTreeView();
            this._folderResourcesView = new Garvanex.Shell.Views.TableViews.Configuration.Folders.FolderResourcesView();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._foldersTreeView);
            this._splitContainer.Panel1.Text = "Panel1";
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._folderResourcesView);
            this._splitContainer.Panel2.Text = "Panel2";
            this._splitContainer.Size = new System.Drawing.Size(1014, 545);
            this._splitContainer.SplitterPosition = 651;
            this._splitContainer.TabIndex = 1;
            this._splitContainer.Text = "garvanexSplitContainer1";
            // 
            // _foldersTreeView
            // 
            this._foldersTreeView.AutoHideActions = false;
            this._foldersTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._foldersTreeView.IsBusy = false;
            this._foldersTreeView.Location = new System.Drawing.Point(0, 0);
            this._foldersTreeView.Margin = new System.Windows.Forms.Padding(0);
            this._foldersTreeView.Name = "_foldersTreeView";
            this._foldersTreeView.Size = new System.Drawing.Size(651, 545);
            this._foldersTreeView.TabIndex = 0;
            // 
            // _folderResourcesView
            // 
            this._folderResourcesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._folderResourcesView.Location = new System.Drawing.Point(0, 0);
            this._folderResourcesView.Margin = new System.Windows.Forms.Padding(0);
            this._folderResourcesView.Name = "_folderResourcesView";
            this._folderResourcesView.Size = new System.Drawing.Size(362, 545);
            this._folderResourcesView.TabIndex = 0;
            // 
            // FoldersTreeView2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Name = "FoldersTreeView2";
            this.Size = new System.Drawing.Size(1014, 545);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

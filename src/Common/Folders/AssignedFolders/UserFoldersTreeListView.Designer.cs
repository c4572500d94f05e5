using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Garvanex.Controls.Grids.CustomTreeList;
using Csc.Infrastructure.Bindings;
using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    public partial class UserFoldersTreeListView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private CscTreeList2 _treeView;
        private CscTreeListColumn _nameColumn;
        private CscTreeListColumn _inheritedFromColumn;
        private RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit1;

        /// <summary>
        /// Releases all resources used by this control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFoldersTreeListView));
            this._treeView = new CscTreeList2();
            this._nameColumn = new CscTreeListColumn();
            this._repositoryItemGlyphSkinnedTextEdit1 = new RepositoryItemGlyphSkinnedTextEdit();
            this._inheritedFromColumn = new CscTreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this._treeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _treeView
            // 
            this._treeView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("_treeView.Appearance.Empty.BackColor")));
            this._treeView.Appearance.Empty.Options.UseBackColor = true;
            this._treeView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("_treeView.Appearance.Row.BackColor")));
            this._treeView.Appearance.Row.Options.UseBackColor = true;
            this._treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._treeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._nameColumn,
            this._inheritedFromColumn});
            resources.ApplyResources(this._treeView, "_treeView");
            this._treeView.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._treeView.KeyFieldName = "Id";
            this._treeView.Name = "_treeView";
            this._treeView.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this._treeView.OptionsSelection.MultiSelect = true;
            this._treeView.OptionsView.ShowCheckBoxes = true;
            this._treeView.ParentFieldName = "ParentId";
            this._treeView.PreviewFieldName = "Preview";
            this._treeView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemGlyphSkinnedTextEdit1});
            // 
            // _nameColumn
            // 
            this._nameColumn.AppearanceCell.Options.UseTextOptions = true;
            this._nameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._nameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._nameColumn, "_nameColumn");
            this._nameColumn.ColumnEdit = this._repositoryItemGlyphSkinnedTextEdit1;
            this._nameColumn.FieldName = "HtmlDisplayName";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.OptionsColumn.AllowEdit = false;
            this._nameColumn.OptionsColumn.AllowMove = false;
            this._nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // _repositoryItemGlyphSkinnedTextEdit1
            // 
            this._repositoryItemGlyphSkinnedTextEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._repositoryItemGlyphSkinnedTextEdit1.IsInstantUpdate = false;
            this._repositoryItemGlyphSkinnedTextEdit1.Name = "_repositoryItemGlyphSkinnedTextEdit1";
            // 
            // _inheritedFromColumn
            // 
            this._inheritedFromColumn.AppearanceCell.Options.UseTextOptions = true;
            this._inheritedFromColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._inheritedFromColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._inheritedFromColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._inheritedFromColumn, "_inheritedFromColumn");
            this._inheritedFromColumn.FieldName = "InheritedFrom";
            this._inheritedFromColumn.Name = "_inheritedFromColumn";
            this._inheritedFromColumn.OptionsColumn.AllowMove = false;
            this._inheritedFromColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // UserFoldersTreeListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeView);
            this.Name = "UserFoldersTreeListView";
            ((System.ComponentModel.ISupportInitialize)(this._treeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

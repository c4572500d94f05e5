using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    partial class ItemListEditorGridControl
    {
        public CscGridControl GridControl { get; private set; }

        public CscGridView GridView { get; private set; }
        private System.ComponentModel.IContainer components;
        private RepositoryItemGlyphSkinnedTextEdit _textEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            GridControl = new CscGridControl();
            GridView = new CscGridView();
            _textEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            ((System.ComponentModel.ISupportInitialize)GridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_textEdit).BeginInit();
            SuspendLayout();

            GridControl.Cursor = System.Windows.Forms.Cursors.Default;
            GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            GridControl.Location = new System.Drawing.Point(0, 0);
            GridControl.MainView = GridView;
            GridControl.Name = "GridControl";
            GridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _textEdit });
            GridControl.Size = new System.Drawing.Size(605, 426);
            GridControl.TabIndex = 0;
            GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridView });

            GridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            GridView.AutoRefreshVisibleRows = false;
            GridView.AutoSelectFocusedRow = true;
            GridView.DrawGroupLines = false;
            GridView.GridControl = GridControl;
            GridView.HotTrackBackColor = System.Drawing.Color.Empty;
            GridView.IsGroupHotTrackEnabled = true;
            GridView.IsHotTrackEnabled = true;
            GridView.MaxRowHeight = 0;
            GridView.MinRowHeight = 0;
            GridView.Name = "GridView";
            GridView.NoDataText = null;
            GridView.QuickSearchGridColumn = null;

            _textEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _textEdit.AutoHeight = false;
            _textEdit.IsInstantUpdate = false;
            _textEdit.Name = "_textEdit";
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(GridControl);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "ItemListEditorGridControl";
            Size = new System.Drawing.Size(605, 426);
            ((System.ComponentModel.ISupportInitialize)GridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)_textEdit).EndInit();
            ResumeLayout(false);
        }
    }
}

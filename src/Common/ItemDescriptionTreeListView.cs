using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Garvanex.Controls;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Tree of ItemDescriptionTreeGridItem nodes (categories and the items under them) under a
    /// table header: one read-only column with the node's text, which may carry HTML markup, and
    /// the node's image.
    /// </summary>
    public class ItemDescriptionTreeListView : TreeListView
    {
        private readonly CscTableHeaderControl _tableHeader;
        private readonly CscTreeListColumn _text;
        private readonly RepositoryItemGlyphSkinnedTextEdit _textEdit;

        public ItemDescriptionTreeListView()
        {
            _textEdit = new RepositoryItemGlyphSkinnedTextEdit { Name = "_textEdit" };
            _textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _text = new CscTreeListColumn
            {
                Name = "_text",
                FieldName = nameof(ItemDescriptionTreeGridItem.Text),
                ColumnEdit = _textEdit,
                Visible = true,
                VisibleIndex = 0
            };
            _tree.RepositoryItems.Add(_textEdit);
            _tree.Columns.Add(_text);

            _tree.DefaultUi();
            _tree.OptionsView.ShowButtons = true;
            _tree.SingleSelect().Readonly();
            _tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
            _tree.GetStateImage += OnTreeGetStateImage;

            _tableHeader = new CscTableHeaderControl { Name = "_tableHeader", Dock = DockStyle.Top };
            this.Controls.Add(_tableHeader);
            // Docking runs from the back: the view header, then the table header below it, then
            // the tree filling the rest.
            this.Controls.SetChildIndex(_tree, 0);
            this.Controls.SetChildIndex(_tableHeader, 1);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTableHeaderControl TableHeader => _tableHeader;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTreeList2 Tree => _tree;

        private void OnTreeGetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (_tree.GetDataRecordByNode(e.Node) is ItemDescriptionTreeGridItem item)
            {
                e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
            }
        }
    }
}

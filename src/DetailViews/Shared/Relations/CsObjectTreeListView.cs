/*
 * Defines a read-only, single-select tree of CsTreeGridItem records with a Name column and a Type
 * column. The Name column uses an HTML-drawing text editor, so markup in Text is rendered rather
 * than shown. Each node's icon comes from a shared 16-pixel image store through the GetStateImage
 * event, which maps the record's ImageType to an index in that store's collection.
 */
using DevExpress.XtraTreeList;
using Garvanex.Controls;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Helpers;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Tree of CsTreeGridItem rows (server objects, nested by their parent object) under a header:
    /// a read-only column with the object's display text (HTML) and the object's image, and a
    /// column with the object's type.
    /// </summary>
    public class CsObjectTreeListView : TreeListView
    {
        private readonly CscTreeListColumn _text;
        private readonly CscTreeListColumn _objectType;
        private readonly RepositoryItemGlyphSkinnedTextEdit _textEdit;

        public CsObjectTreeListView()
        {
            // One editor instance is registered with the tree and shared by every cell of the Name
            // column.
            _textEdit = new RepositoryItemGlyphSkinnedTextEdit { Name = "_textEdit" };
            _textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _text = new CscTreeListColumn
            {
                Name = "_text",
                Caption = "Name",
                FieldName = nameof(CsTreeGridItem.Text),
                ColumnEdit = _textEdit,
                Visible = true,
                VisibleIndex = 0
            };
            _objectType = new CscTreeListColumn
            {
                Name = "_objectType",
                Caption = "Type",
                FieldName = nameof(CsTreeGridItem.ObjectType),
                Visible = true,
                VisibleIndex = 1
            };
            // The repository item is added to the tree's own collection before the column that
            // uses it.
            _tree.RepositoryItems.Add(_textEdit);
            _tree.Columns.Add(_text);
            _tree.Columns.Add(_objectType);

            _tree.DefaultUi();
            _tree.SingleSelect().Readonly();
            // The state image list is the store's own collection, so the index from IndexOf in
            // OnTreeGridStateImage points into the same images.
            _tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
            _tree.GetStateImage += OnTreeGetStateImage;
        }

        private void OnTreeGetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Nodes whose record is not a CsTreeGridItem keep the image index they were given.
            if (_tree.GetDataRecordByNode(e.Node) is CsTreeGridItem item)
            {
                e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
            }
        }
    }
}

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The console's usual settings of trees and cell editors.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Lets <paramref name="edit"/> show HTML-formatted text.
        /// </summary>
        public static RepositoryItem AllowHtmlDraw(this RepositoryItem edit, ImageCollection images)
        {
            edit.AllowHtmlDraw = DefaultBoolean.True;
            return edit;
        }

        /// <summary>
        /// The look of every console tree: no indicator, columns built by the view, read-only cells.
        /// </summary>
        public static TreeList DefaultUi(this TreeList treeList)
        {
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsBehavior.Editable = false;
            return treeList;
        }

        public static TreeList SingleSelect(this TreeList treeList)
        {
            treeList.OptionsSelection.MultiSelect = false;
            return treeList;
        }

        public static TreeList MultiSelect(this TreeList treeList)
        {
            treeList.OptionsSelection.MultiSelect = true;
            return treeList;
        }

        /// <summary>Shows every column caption in capitals.</summary>
        public static TreeList CapitalizeColumnCaptions(this TreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
            {
                if (column.Caption != null)
                    column.Caption = column.Caption.ToUpperInvariant();
            }
            return treeList;
        }
    }
}

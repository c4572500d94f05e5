// Stand-in for DevExpress XtraEditors.Repository RepositoryItemGridLookUpEdit: settings of a lookup editor whose drop-down is a grid view (View).
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "GridLookUpEdit";

        public GridView View { get; set; } = new GridView();

        public int PopupFormWidth { get; set; }

        /// <summary>How many rows the drop-down shows before it scrolls; 0 leaves it to the list.</summary>
        public int MaxRows { get; set; }

        public override BaseEdit CreateEditor()
        {
            var edit = new GridLookUpEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}

// Stand-in for DevExpress XtraEditors.Popup PopupGridLookUpEditForm: the drop-down of a grid lookup editor, holding its grid.
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupGridLookUpEditForm : PopupBaseForm
    {
        public PopupGridLookUpEditForm(GridLookUpEdit ownerEdit, GridControl grid) : base(ownerEdit)
        {
            Grid = grid;
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
        }

        public GridControl Grid { get; }
    }
}

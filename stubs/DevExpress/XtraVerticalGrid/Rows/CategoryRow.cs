// Stand-in for DevExpress XtraVerticalGrid.Rows CategoryRow: a property grid row grouping other rows under a caption.

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class CategoryRow : BaseRow
    {
        public CategoryRow()
        {
        }

        public CategoryRow(string caption)
        {
            Properties.Caption = caption;
        }
    }
}

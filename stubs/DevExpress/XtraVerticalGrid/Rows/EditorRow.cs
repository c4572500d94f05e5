// Stand-in for DevExpress XtraVerticalGrid.Rows EditorRow: a property grid row with a value editor.

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class EditorRow : BaseRow
    {
        public EditorRow()
        {
        }

        public EditorRow(string fieldName) : base(fieldName)
        {
        }
    }
}

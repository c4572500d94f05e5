// Stand-in for DevExpress XtraVerticalGrid.Rows RowProperties: the field, caption, editor and value of a property grid row.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string FieldName { get; set; }

        public string Caption { get; set; }

        public RepositoryItem RowEdit { get; set; }

        public object Value { get; set; }

        public bool ReadOnly { get; set; }

        public string ToolTip { get; set; }
    }
}

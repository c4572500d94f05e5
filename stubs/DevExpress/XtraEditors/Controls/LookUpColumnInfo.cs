// Stand-in for DevExpress XtraEditors.Controls LookUpColumnInfo: a column a lookup editor shows in its drop-down (field, caption, width, visibility).
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Data;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, int width) : this(fieldName)
        {
            Width = width;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption)
        {
            Width = width;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; } = 20;

        public bool Visible { get; set; } = true;

        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        public HorzAlignment Alignment { get; set; }

        public ColumnSortOrder SortOrder { get; set; }
    }
}

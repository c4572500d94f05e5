// Stand-in for DevExpress XtraVerticalGrid.Rows BaseRow: a row of a property grid (a property of the selected object).
using System.Collections.Generic;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        public BaseRow()
        {
        }

        public BaseRow(string fieldName)
        {
            Properties.FieldName = fieldName;
            Properties.Caption = fieldName;
        }

        public string Name { get; set; }

        public RowProperties Properties { get; } = new RowProperties();

        public bool Visible { get; set; } = true;

        public bool Expanded { get; set; } = true;

        public List<BaseRow> ChildRows { get; } = new List<BaseRow>();

        public object Tag { get; set; }
    }
}

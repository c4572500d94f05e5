// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridGroupRowInfo: a group row shown on screen (its column and caption text).
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridGroupRowInfo : GridRowInfo
    {
        public GridGroupRowInfo(int rowHandle, Rectangle bounds, GridColumn column, object editValue, string groupText) : base(rowHandle, bounds)
        {
            Column = column;
            EditValue = editValue;
            GroupText = groupText;
        }

        public GridColumn Column { get; }

        public object EditValue { get; }

        public string GroupText { get; set; }

        public bool GroupExpanded { get; set; } = true;

        public override bool IsGroupRow => true;
    }
}

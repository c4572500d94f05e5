// Stand-in for DevExpress XtraGrid.Views.Base GroupRowDisplayTextEventArgs: lets a handler replace the text shown in a group row.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class GroupRowDisplayTextEventArgs : EventArgs
    {
        public GroupRowDisplayTextEventArgs(int rowHandle, GridColumn column, string text)
        {
            RowHandle = rowHandle;
            Column = column;
            Text = text;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public string Text { get; set; }
    }
}

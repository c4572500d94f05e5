// Stand-in for DevExpress XtraGrid.Views.Grid RowCellStyleEventHandler: handler of RowCellStyle.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
}

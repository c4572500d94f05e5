// Stand-in for DevExpress XtraGrid.Views.Grid RowStyleEventHandler: handler of RowStyle.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}

// Stand-in for DevExpress XtraGrid.Views.Grid RowClickEventHandler: handler of RowClick.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
}

// Stand-in for DevExpress XtraGrid.Views.Base CustomColumnDataEventHandler: handler of CustomUnboundColumnData.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

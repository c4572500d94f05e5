// Stand-in for DevExpress XtraGrid.Views.Base CustomColumnDisplayTextEventHandler: handler of CustomColumnDisplayText.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}

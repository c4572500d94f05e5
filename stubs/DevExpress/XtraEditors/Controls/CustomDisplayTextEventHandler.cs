// Stand-in for DevExpress XtraEditors.Controls CustomDisplayTextEventHandler: handler of CustomDisplayText.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

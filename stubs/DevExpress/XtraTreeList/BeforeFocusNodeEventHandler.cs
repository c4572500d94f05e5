// Stand-in for DevExpress XtraTreeList BeforeFocusNodeEventHandler: handler of BeforeFocusNode.

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
}

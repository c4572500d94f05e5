// Stand-in for DevExpress XtraTreeList NodeChangedEventHandler: handler of NodeChanged.

namespace DevExpress.XtraTreeList
{
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
}

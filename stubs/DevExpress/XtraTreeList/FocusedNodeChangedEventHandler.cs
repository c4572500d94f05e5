// Stand-in for DevExpress XtraTreeList FocusedNodeChangedEventHandler: handler of FocusedNodeChanged.

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}

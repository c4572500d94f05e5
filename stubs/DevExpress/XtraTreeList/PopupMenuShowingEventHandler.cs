// Stand-in for DevExpress XtraTreeList PopupMenuShowingEventHandler: handler of PopupMenuShowing.

namespace DevExpress.XtraTreeList
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

// Stand-in for DevExpress XtraRichEdit PopupMenuShowingEventHandler: handler of PopupMenuShowing.

namespace DevExpress.XtraRichEdit
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

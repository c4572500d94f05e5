// Stand-in for DevExpress XtraEditors TokenEditTokenRemovingEventHandler: handler of TokenRemoving.

namespace DevExpress.XtraEditors
{
    public delegate void TokenEditTokenRemovingEventHandler(object sender, TokenEditTokenRemovingEventArgs e);
}

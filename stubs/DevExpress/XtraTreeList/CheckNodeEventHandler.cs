// Stand-in for DevExpress XtraTreeList CheckNodeEventHandler: handler of BeforeCheckNode.

namespace DevExpress.XtraTreeList
{
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
}

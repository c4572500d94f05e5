// Stand-in for DevExpress XtraTreeList NodeEventHandler: handler of node events (AfterCheckNode, AfterExpand...).

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}

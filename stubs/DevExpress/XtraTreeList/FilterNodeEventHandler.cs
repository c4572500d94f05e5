// Stand-in for DevExpress XtraTreeList FilterNodeEventHandler: handler of FilterNode.

namespace DevExpress.XtraTreeList
{
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
}

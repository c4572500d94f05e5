// Stand-in for DevExpress XtraTreeList BeforeCollapseEventHandler: handler of BeforeCollapse.

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
}

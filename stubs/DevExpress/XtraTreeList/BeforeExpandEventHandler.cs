// Stand-in for DevExpress XtraTreeList BeforeExpandEventHandler: handler of BeforeExpand.

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
}

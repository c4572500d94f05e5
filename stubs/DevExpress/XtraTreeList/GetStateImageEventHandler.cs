// Stand-in for DevExpress XtraTreeList GetStateImageEventHandler: handler of GetStateImage.

namespace DevExpress.XtraTreeList
{
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
}

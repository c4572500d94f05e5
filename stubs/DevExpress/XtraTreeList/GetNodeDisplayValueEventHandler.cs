// Stand-in for DevExpress XtraTreeList GetNodeDisplayValueEventHandler: handler of GetNodeDisplayValue.

namespace DevExpress.XtraTreeList
{
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
}

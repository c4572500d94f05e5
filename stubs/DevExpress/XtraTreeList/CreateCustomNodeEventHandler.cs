// Stand-in for DevExpress XtraTreeList CreateCustomNodeEventHandler: handler of CreateCustomNode.

namespace DevExpress.XtraTreeList
{
    public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);
}

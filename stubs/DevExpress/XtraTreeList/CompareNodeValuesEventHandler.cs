// Stand-in for DevExpress XtraTreeList CompareNodeValuesEventHandler: handler of CompareNodeValues.

namespace DevExpress.XtraTreeList
{
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
}

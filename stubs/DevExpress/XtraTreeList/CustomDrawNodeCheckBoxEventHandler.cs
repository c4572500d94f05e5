// Stand-in for DevExpress XtraTreeList CustomDrawNodeCheckBoxEventHandler: handler of CustomDrawNodeCheckBox.

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);
}

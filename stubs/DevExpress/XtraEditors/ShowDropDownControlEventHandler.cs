// Stand-in for DevExpress XtraEditors ShowDropDownControlEventHandler: handler of ShowDropDownControl.

namespace DevExpress.XtraEditors
{
    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);
}

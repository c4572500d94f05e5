// Stand-in for DevExpress XtraEditors.Controls AddingMRUItemEventHandler: handler of AddingMRUItem.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void AddingMRUItemEventHandler(object sender, AddingMRUItemEventArgs e);
}

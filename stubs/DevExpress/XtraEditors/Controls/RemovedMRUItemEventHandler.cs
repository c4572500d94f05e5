// Stand-in for DevExpress XtraEditors.Controls RemovedMRUItemEventHandler: handler of RemovedMRUItem.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void RemovedMRUItemEventHandler(object sender, RemovedMRUItemEventArgs e);
}

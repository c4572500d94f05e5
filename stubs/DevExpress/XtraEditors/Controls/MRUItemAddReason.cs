// Stand-in for DevExpress XtraEditors.Controls MRUItemAddReason: why an item is being added to a most-recently-used list.

namespace DevExpress.XtraEditors.Controls
{
    public enum MRUItemAddReason
    {
        AddNew,
        Internal
    }
}

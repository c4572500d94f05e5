// Stand-in for DevExpress XtraEditors.Controls RemovedMRUItemEventArgs: an item removed from a most-recently-used list.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class RemovedMRUItemEventArgs : EventArgs
    {
        public RemovedMRUItemEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }
}

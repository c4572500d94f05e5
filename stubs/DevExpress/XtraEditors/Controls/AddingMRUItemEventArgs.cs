// Stand-in for DevExpress XtraEditors.Controls AddingMRUItemEventArgs: an item about to join a most-recently-used list; a handler may cancel.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class AddingMRUItemEventArgs : CancelEventArgs
    {
        public AddingMRUItemEventArgs(object item, MRUItemAddReason addReason)
        {
            Item = item;
            AddReason = addReason;
        }

        public object Item { get; }

        public MRUItemAddReason AddReason { get; }
    }
}

using System;

namespace Garvanex.Controls.Controls.XtraInternalMRUEditFormWrapper
{
    /// <summary>
    /// The entry that the user removed from the drop-down list of a <see cref="CscMRUEdit"/>.
    /// </summary>
    public class RemovedMRUItemEventArgs : EventArgs
    {
        public RemovedMRUItemEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }
}

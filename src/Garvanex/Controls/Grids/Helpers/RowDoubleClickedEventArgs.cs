using System;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The row item that was double-clicked.
    /// </summary>
    public class RowDoubleClickedEventArgs : EventArgs
    {
        public RowDoubleClickedEventArgs(object item, int rowHandle)
        {
            Item = item;
            RowHandle = rowHandle;
        }

        public object Item { get; }

        public int RowHandle { get; }
    }
}

using System;

namespace Csc.Views.Grids
{
    /// <summary>
    /// The item at Index of a list changed its values (the list itself did not change).
    /// </summary>
    public class ListItemUpdatedEventArgs : EventArgs
    {
        public ListItemUpdatedEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}

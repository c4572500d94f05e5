using System;
using System.ComponentModel;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A change of a synchronized list: its kind, the index, and the item added, removed or
    /// changed (default for a reset).
    /// </summary>
    public class BindingListChangedEventArgs<T> : EventArgs
    {
        public BindingListChangedEventArgs(ListChangedType listChangedType, int index, T item)
        {
            ListChangedType = listChangedType;
            Index = index;
            Item = item;
        }

        public ListChangedType ListChangedType { get; }

        public int Index { get; }

        public T Item { get; }
    }
}

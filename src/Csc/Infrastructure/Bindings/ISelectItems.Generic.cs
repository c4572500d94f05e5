using System;
using System.Collections.Generic;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// <see cref="ISelectItems"/> with typed items; SelectedItemsChanged follows each change.
    /// </summary>
    public interface ISelectItems<T> : ISelectItems
    {
        event EventHandler SelectedItemsChanged;

        new IList<T> GetSelectedItems();

        void SetSelectedItems(IList<T> items);
    }
}

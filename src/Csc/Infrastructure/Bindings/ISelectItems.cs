using System.Collections;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that keeps the selected items of its grid.
    /// </summary>
    public interface ISelectItems
    {
        IList GetSelectedItems();

        void SetSelectedItems(IList items);
    }
}

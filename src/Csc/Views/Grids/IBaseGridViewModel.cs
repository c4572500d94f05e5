using System;
using System.Collections;
using System.ComponentModel;

namespace Csc.Views.Grids
{
    /// <summary>
    /// The model behind a grid or tree: its rows, the current row, the selected rows and the
    /// search state.
    /// </summary>
    public interface IBaseGridViewModel
    {
        /// <summary>The rows, as the grid's data source (a list that announces its changes).</summary>
        IBindingList ItemsSource { get; }

        /// <summary>The focused row, or null.</summary>
        object Current { get; set; }

        /// <summary>Whether the rows are filtered by a search.</summary>
        bool IsSearch { get; }

        event EventHandler CurrentChanged;

        event EventHandler SelectedItemsChanged;

        /// <summary>Raised when the model's state (rows, selection, validity) changed.</summary>
        event EventHandler StateChanged;

        IList GetSelectedItems();

        void SetSelectedItems(IEnumerable items);
    }
}

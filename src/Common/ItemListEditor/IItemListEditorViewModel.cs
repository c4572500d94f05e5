/*
 * Two-sided picker contract over GridItems: index-based availability and selection checks,
 * SelectLeft and SelectRight taking index lists, and Add and Remove commands.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public interface IItemListEditorViewModel
    {
        BindingList<ItemListEditorGridItem> GridItems { get; }
        ICommand AddCommand { get; }
        ICommand RemoveCommand { get; }

        bool GetIsSelected(int index);
        bool GetIsAvailable(int index);
        void SelectLeft(IList<int> indexes);
        void SelectRight(IList<int> indexes);
    }
}

/*
 * Holds the item list editor view model for use inside a dialog.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public class ItemListEditorDialogViewModel : DialogViewModel
    {
        public ItemListEditorViewModel ItemListEditorViewModel { get; set; }
    }
}

/*
 * Grid view model for item description tree rows that hides unselectable rows while a search is
 * active.
 */
using System.ComponentModel;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
    public class ItemDescriptionTreeGridViewModel : GridViewModel<ItemDescriptionTreeGridItem>
    {   
        public ItemDescriptionTreeGridViewModel(BindingList<ItemDescriptionTreeGridItem> items = null) : base(items)
        {
        }

        protected override bool GetIsItemVisible(ItemDescriptionTreeGridItem item)
        {
            // Outside a search the base rule alone decides.
            if (IsSearch && !item.IsSelectable)
                return false;

            return base.GetIsItemVisible(item);
        }
    }
}

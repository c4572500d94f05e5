/*
 * Grid model for the shown columns that decides, item by item, whether it may move or be removed.
 * A move swaps an item only with a movable neighbour whose frozen flag matches its own, so no
 * column crosses the frozen boundary.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.TableViews {
  public class SelectedColumnsViewModel : GridViewModel<TableColumnsGridItem> {

    public SelectedColumnsViewModel() : base(null) { }

    /// <summary>
    /// For example, with A and B frozen and C unfrozen, B cannot move down. An item that is not in
    /// the list also returns false.
    /// </summary>
    public bool CanItemMoveDown(TableColumnsGridItem item) {
      var index = Items.IndexOf(item);
      if (index < 0)
        return false;
      if (index >= Items.Count - 1)
        return false;
      if (!item.IsMovable)
        return false;
      if (!Items[index + 1].IsMovable)
        return false;
      if (Items[index + 1].IsFrozen != item.IsFrozen)
        return false;
      return true;
    }

    public bool CanItemMoveUp(TableColumnsGridItem item) {
      var index = Items.IndexOf(item);
      if (index <= 0)
        return false;
      if (!item.IsMovable)
        return false;
      if (!Items[index - 1].IsMovable)
        return false;
      if (Items[index - 1].IsFrozen != item.IsFrozen)
        return false;
      return true;
    }

    /// <summary>
    /// Removal depends only on the item's own IsMovable flag.
    /// </summary>
    public bool CanRemoveItem(TableColumnsGridItem item) {
      if (!item.IsMovable)
        return false;
      return true;
    }

  }

}

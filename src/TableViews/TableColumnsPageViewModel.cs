/*
 * Page model for choosing and ordering a table's shown columns. It owns two grids: the selected
 * (shown) columns and the available (hidden) columns. Its commands move items between the grids,
 * reorder them and set their frozen flag. Each CanExecute method reads the current grid selection.
 * Each Execute method saves Current, changes the lists, then restores Current and the selection so
 * the highlight follows the moved items. The Updating event chooses which command the combined
 * freeze/unfreeze binding exposes.
 */
using System;
using Csc.Views;
using System.Linq;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews {

  [View(typeof(TableColumnsPageView))]
  public class TableColumnsPageViewModel : PageViewModel {

    public TableColumnsPageViewModel(TableSettingsViewModel parent) {
      Parent = parent;
      SelectedColumns = new SelectedColumnsViewModel();
      AvailableColumns = new AvailableColumnsViewModel();
      RegisterSubModel(() => SelectedColumns);
      RegisterSubModel(() => AvailableColumns);
      AddCommand = new HardCommand(ExecuteAddCommand, CanExecuteAddCommand);
      RemoveCommand = new HardCommand(ExecuteRemoveCommand, CanExecuteRemoveCommand);
      MoveUpCommand = new HardCommand(ExecuteMoveUpCommand, CanExecuteMoveUpCommand);
      MoveDownCommand = new HardCommand(ExecuteMoveDownCommand, CanExecuteMoveDownCommand);
      FreezeCommand = new HardCommand(ExecuteFreezeCommand, CanExecuteFreezeCommand);
      UnFreezeCommand = new HardCommand(ExecuteUnFreezeCommand, CanExecuteUnFreezeCommand);
      // Starts as Freeze; the Updating handler switches it to UnFreeze whenever a selected column
      // is frozen.
      FreezeUnfreezeCommand = FreezeCommand;
      Updating += TableColumnsPageViewModel_Updating;
    }

    public ICommand AddCommand { get; private set; }
    public AvailableColumnsViewModel AvailableColumns { get; private set; }
    public ICommand FreezeCommand { get; }

    [NotifyPropertyChanged(false)]
    public ICommand FreezeUnfreezeCommand { get; private set; }

    public ICommand MoveDownCommand { get; private set; }
    public ICommand MoveUpCommand { get; private set; }
    public TableSettingsViewModel Parent { get; private set; }
    public ICommand RemoveCommand { get; private set; }
    public SelectedColumnsViewModel SelectedColumns { get; private set; }
    public ICommand UnFreezeCommand { get; }

    /// <summary>
    /// Pending changes are discarded before Loaded listeners are notified.
    /// </summary>
    public override void Load() {
      ResetChanges();
      OnLoaded();
    }

    public event EventHandler Loaded;
    /// <summary>
    /// Save changes nothing here; the grid contents are read out later through the dialog model's
    /// GetColumns.
    /// </summary>
    public override void Save() { }

    protected virtual void OnLoaded() {
      EventHandler handler = Loaded;
      if (handler != null)
        handler(this, EventArgs.Empty);
    }

    private bool CanExecuteAddCommand() {
      return AvailableColumns.GetSelectedItems().Any();
    }

    /// <summary>
    /// Freeze is allowed only if it extends the frozen block without leaving a gap. Each selected
    /// item must be first, follow a frozen item, or follow another selected item. Example: with F
    /// frozen and A, B unfrozen, selecting A and B passes, but selecting only B fails because A is
    /// neither frozen nor selected. A selection that is already all frozen is rejected.
    /// </summary>
    private bool CanExecuteFreezeCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      if (items.Count == 0)
        return false;
      if (items.All(x => x.IsFrozen))
        return false;
      foreach (var item in items) {
        var index = SelectedColumns.Items.IndexOf(item);
        if (index == 0)
          continue;
        if (SelectedColumns.Items[index - 1].IsFrozen)
          continue;
        if (!items.Contains(SelectedColumns.Items[index - 1]))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Every selected item must be able to move, so a multi-row selection moves as a whole or not
    /// at all.
    /// </summary>
    private bool CanExecuteMoveDownCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      return items.Any() && items.All(item => SelectedColumns.CanItemMoveDown(item));
    }

    private bool CanExecuteMoveUpCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      return items.Any() && items.All(item => SelectedColumns.CanItemMoveUp(item));
    }

    private bool CanExecuteRemoveCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      return items.Any() && items.All(item => SelectedColumns.CanRemoveItem(item));
    }

    /// <summary>
    /// This is the freeze check mirrored at the right edge. Each selected item must be last, have
    /// an unfrozen next item, or have a next item that is also selected. Example: with F1 and F2
    /// frozen, selecting only F1 fails because F2 is frozen and unselected; selecting both passes.
    /// </summary>
    private bool CanExecuteUnFreezeCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      if (items.Count == 0)
        return false;
      foreach (var item in items) {
        var index = SelectedColumns.Items.IndexOf(item);
        if (index == SelectedColumns.Items.Count - 1)
          continue;
        if (!SelectedColumns.Items[index + 1].IsFrozen)
          continue;
        if (!items.Contains(SelectedColumns.Items[index + 1]))
          return false;
      }
      return true;
    }

    /// <summary>
    /// The chosen available columns are appended to the end of the shown list in selection order.
    /// List-changed events on both grids are held back until the batch is done.
    /// </summary>
    private void ExecuteAddCommand() {
      var items = AvailableColumns.GetSelectedItems().ToList();
      var oldCurrent = AvailableColumns.Current;
      using (AvailableColumns.Items.SuspendListChangedEvents())
      using (SelectedColumns.Items.SuspendListChangedEvents()) {
        foreach (var item in items) {
          AvailableColumns.Items.Remove(item);
          SelectedColumns.Items.Insert(SelectedColumns.Items.Count, item);
        }
      }
      // Current comes from the available grid and is set on the selected grid, so the focused row
      // follows the column into its new list.
      SelectedColumns.Current = oldCurrent;
      SelectedColumns.SetSelectedItems(items);
    }

    private void ExecuteFreezeCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      var oldCurrent = SelectedColumns.Current;
      using (SelectedColumns.Items.SuspendListChangedEvents()) {
        foreach (var item in items)
          item.IsFrozen = true;
      }
      SelectedColumns.Current = oldCurrent;
      SelectedColumns.SetSelectedItems(items);
    }

    private void ExecuteMoveDownCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      // The list is reversed so that, for a selection listed top to bottom, the lower item moves
      // first. Without this, rows 2 and 3 would swap with each other twice and end where they
      // began. With it, 3 moves to 4 and then 2 moves to 3.
      items.Reverse();
      var oldCurrent = SelectedColumns.Current;
      using (SelectedColumns.Items.SuspendListChangedEvents()) {
        foreach (var item in items) {
          var index = SelectedColumns.Items.IndexOf(item);
          SelectedColumns.Items.RemoveAt(index);
          SelectedColumns.Items.Insert(index + 1, item);
        }
      }
      SelectedColumns.Current = oldCurrent;
      SelectedColumns.SetSelectedItems(items);
    }

    /// <summary>
    /// No reversal is needed here: for a selection listed top to bottom, the upper item moves
    /// first. CanExecuteMoveUpCommand has already made sure every index is at least 1.
    /// </summary>
    private void ExecuteMoveUpCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      var oldCurrent = SelectedColumns.Current;
      foreach (var item in items) {
        var index = SelectedColumns.Items.IndexOf(item);
        SelectedColumns.Items.RemoveAt(index);
        SelectedColumns.Items.Insert(index - 1, item);
      }
      SelectedColumns.Current = oldCurrent;
      SelectedColumns.SetSelectedItems(items);
    }

    private void ExecuteRemoveCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      var oldCurrent = SelectedColumns.Current;
      foreach (var item in items) {
        SelectedColumns.Items.Remove(item);
        // Each removed column is placed before the first available column with a larger Index,
        // which keeps the available list in Index order. If no larger Index exists, the column is
        // appended. Example: available Index values 1, 4 and 7 with a removed Index of 5 give
        // insert position 2.
        var index = AvailableColumns.Items.IndexOfFirst(x => x.Index > item.Index);
        if (index < 0)
          index = AvailableColumns.Items.Count;
        AvailableColumns.Items.Insert(index, item);
        // Hidden columns never keep the frozen flag.
        item.IsFrozen = false;
      }
      // Current and the selection move to the available grid along with the removed columns.
      AvailableColumns.Current = oldCurrent;
      AvailableColumns.SetSelectedItems(items);
    }

    private void ExecuteUnFreezeCommand() {
      var items = SelectedColumns.GetSelectedItems().ToList();
      var oldCurrent = SelectedColumns.Current;
      using (SelectedColumns.Items.SuspendListChangedEvents()) {
        foreach (var item in items)
          item.IsFrozen = false;
      }
      SelectedColumns.Current = oldCurrent;
      SelectedColumns.SetSelectedItems(items);
    }

    /// <summary>
    /// Runs on each model update. It shows UnFreeze if any selected column is frozen and Freeze
    /// otherwise.
    /// </summary>
    private void TableColumnsPageViewModel_Updating(object sender, EventArgs e) {
      FreezeUnfreezeCommand = SelectedColumns.GetSelectedItems().Any(x => x.IsFrozen)
                                ? UnFreezeCommand
                                : FreezeCommand;
    }
  }

}

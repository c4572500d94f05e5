/*
 * Holds the grid rows for a schema's tables and fields and exposes the delete, move-up and
 * move-down commands the view binds to buttons. Both validators receive this table, so validation
 * can see the other rows. Every command acts on the base class's Current row: the move commands
 * reorder Items among visible fields of the same table, while delete only raises Deleted, leaving
 * removal to subscribers, then calls Update. Rows hidden by GetIsItemVisible are never chosen as a
 * move target.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
  public class ItemsTable : GridViewModel<Item>, IDeleteItems
  {
    public ItemsTable() : base(new UiBindingList<Item>())
    {
      DbFieldValidator  = new DbFieldValidator(this);
      DbTableValidator = new DbTableValidator(this);
      DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
      MoveUpCommand = new HardCommand(ExecuteMoveUpCommand, CanExecuteMoveUpCommand);
      MoveDownCommand = new HardCommand(ExecuteMoveDownCommand, CanExecuteMoveDownCommand);
    }

    public DbFieldValidator DbFieldValidator { get; }
    public DbTableValidator DbTableValidator { get; }
    public ICommand DeleteCommand { get; private set; }
    public ICommand MoveUpCommand { get; private set; }
    public ICommand MoveDownCommand { get; private set; }

    public event EventHandler<DeleteEventArgs> Deleted;
    
    /// <summary>
    /// Fields with IsMapping false are hidden; tables have IsMapping null, which defaults to true,
    /// so they fall through to the base rule.
    /// </summary>
    protected override bool GetIsItemVisible(Item item)
    {
      return item.IsMapping.GetValueOrDefault(true) 
        && base.GetIsItemVisible(item);
    }

    protected virtual void OnDeleted(DeleteEventArgs e)
    {
      Deleted?.Invoke(this, e);
    }

    /// <summary>
    /// Non-system fields can be deleted; among tables only the one named "RecordDetail", compared
    /// ignoring case; with no selection nothing can be deleted.
    /// </summary>
    private bool CanExecuteDeleteCommand()
    {
      switch (Current?.Object)
      {
        case DbFieldViewModel field:
          return !field.IsSystem;

        case DbTableViewModel table:
          return string
            .Equals(table.TableName, "RecordDetail", StringComparison.OrdinalIgnoreCase);

        default: return false;
      }
    }

    /// <summary>
    /// Allowed only for a selected field that has a later visible field of the same table; e.g.
    /// fields of one table at 2 and 5 with other rows between them let row 2 move down.
    /// </summary>
    private bool CanExecuteMoveDownCommand()
    {
      if (Current == null)
        return false;

      if (Current.ItemType != ItemType.Field)
        return false;

      var index = this.Items.IndexOf(Current);
      if (index == Items.Count - 1)
        return false;

      var nextIndex = Items.IndexOfFirst(index + 1, x =>
        x.ItemType == ItemType.Field && 
        x.ParentId == Current.ParentId &&
        GetIsItemVisible(x));

      var can = nextIndex >= 0;
      return can;
    }

    private bool CanExecuteMoveUpCommand()
    {
      if (Current == null)
        return false;

      if (Current.ItemType != ItemType.Field)
        return false;

      var index = this.Items.IndexOf(Current);

      if(index == 0)
        return false;

      var previousIndex = Items.IndexOfLast(index - 1, x =>
        x.ItemType == ItemType.Field && 
        x.ParentId == Current.ParentId &&
        GetIsItemVisible(x));

      var can = previousIndex >= 0;

      return can;
    }

    /// <summary>
    /// This method removes nothing itself; Update runs after the Deleted handlers so the grid
    /// reflects whatever they changed.
    /// </summary>
    private void ExecuteDeleteCommand()
    {
       OnDeleted(new DeleteEventArgs(new List<Item>(){Current}));
       Update();
    }

    private void ExecuteMoveDownCommand()
    {
      var index = this.Items.IndexOf(Current);
      if (index <= 0)
        return;

      var nextIndex = Items.IndexOfFirst(index + 1, x =>
        x.ItemType == ItemType.Field &&
        x.ParentId == Current.ParentId &&
        GetIsItemVisible(x));
      if (nextIndex < 0)
        return;
      
      // Jumps straight to the next visible sibling's position, skipping hidden or other-table rows
      // in between.
      Items.Move(index, nextIndex);
      Update();
    }

    private void ExecuteMoveUpCommand()
    {
      var index = this.Items.IndexOf(Current);
      // Index 0, or -1 when Current is not in Items, leaves nothing above to move past.
      if (index <= 0)
        return;

      var previousIndex = Items.IndexOfLast(index - 1, x =>
        x.ItemType == ItemType.Field && 
        x.ParentId == Current.ParentId &&
        GetIsItemVisible(x));
      if (previousIndex < 0)
        return;
      
      // Jumps straight to the previous visible sibling's position, skipping hidden or other-table
      // rows in between.
      Items.Move(index, previousIndex);
      Update();
    }
  }
}

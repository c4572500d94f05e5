/*
 * Grid model over a UiBindingList of GridItems, with delete and move-up/move-down commands. Delete
 * does not remove anything itself; it raises Deleted with the current item and leaves the removal
 * to subscribers. Each move is wrapped in BeginUpdate/EndUpdate and restores Current to the moved
 * item.
 */
using System;
using System.Collections.Generic;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items
{
    public class GridViewModel : GridViewModel<GridItem>, IDeleteItems, IUpdateNotifier
    {
        public GridViewModel() : base(new UiBindingList<GridItem>())
        {
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);

            MoveUpCommand = new HardCommand(ExecuteMoveUpCommand, CanExecuteMoveUpCommand);
            MoveDownCommand = new HardCommand(ExecuteMoveDownCommand, CanExecuteMoveDownCommand);
        }

        public event EventHandler<DeleteEventArgs> Deleted;

        public ICommand DeleteCommand { get; private set; }

        public ICommand MoveUpCommand { get; private set; }
        public ICommand MoveDownCommand { get; private set; }


        protected virtual void OnDeleted(DeleteEventArgs e)
        {
            Deleted?.Invoke(this, e);
        }


        private bool CanExecuteDeleteCommand()
        {
            // Enabled only while a row is current.
            return Current != null;
        }

        private bool CanExecuteMoveDownCommand()
        {
            if (Current == null) return false;

            // Example: with 3 items and Current at index 2, 2 < 2 is false, so the last row cannot
            // move down.
            return Items.IndexOf(Current) < Items.Count - 1;
        }

        private bool CanExecuteMoveUpCommand()
        {
            if (Current == null) return false;

            // Index 0 disables the command. A Current that is not in the list gives -1 and enables
            // it, but ExecuteMoveUpCommand then returns early because the index is not above 0.
            return Items.IndexOf(Current) != 0;
        }

        private void ExecuteDeleteCommand()
        {
            // Passes a one-item list containing Current. Handlers of Deleted are expected to
            // perform the actual removal.
            OnDeleted(new DeleteEventArgs(new List<GridItem>{Current}));

            Update();
        }

        private void ExecuteMoveDownCommand()
        {
            GridItem gridItem = this.Current;

            int index = Items.IndexOf(gridItem);
            // Only an index past the end is rejected here; the last row is already excluded by
            // CanExecuteMoveDownCommand.
            if (index >= Items.Count) return;

            // BeginUpdate and EndUpdate bracket the move and the reassignment of Current, so
            // subscribers can treat them as a single update.
            OnBeginUpdate();

            Items.Move(index, index + 1);

            // Current is set again after the move so the selection stays on the moved item.
            this.Current = gridItem;

            OnEndUpdate();

            Update();
        }

        private void ExecuteMoveUpCommand()
        {
            GridItem gridItem = this.Current;

            int index = Items.IndexOf(gridItem);
            // Rejects the first row and an item not found in the list (-1).
            if (index <= 0) return;

            OnBeginUpdate();

            Items.Move(index, index - 1);

            this.Current = gridItem;

            OnEndUpdate();

            Update();
        }


        public event EventHandler BeginUpdate;

        public event EventHandler EndUpdate;

        protected virtual void OnBeginUpdate()
        {
            BeginUpdate?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnEndUpdate()
        {
            EndUpdate?.Invoke(this, EventArgs.Empty);
        }
    }
}

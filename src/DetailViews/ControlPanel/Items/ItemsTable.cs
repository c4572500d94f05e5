/*
 * Holds the ordered grid of items with commands to move the selection up or down and to request
 * deletion. Each selection change caches the selected items sorted by Index, and the move commands
 * and their checks work from that cache. Moves run with list notifications suspended, then
 * UpdateIndex writes each position back into Index. Delete removes nothing itself: it raises
 * Deleted with the selected items.
 */
using System;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;
using Csc.Views.Grids;


namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
    public class ItemsTable : GridViewModel<Item>, IDeleteItems
    {
        /// <summary>
        /// Starts empty, so both move checks return false before any selection.
        /// </summary>
        private Item[] _sortedSelectedItems = Array.Empty<Item>();

        public ItemsTable() : base(null)
        {
            MoveUpCommand = new HardCommand(ExecuteMoveUpCommand, CanExecuteMoveUpCommand);
            MoveDownCommand = new HardCommand(ExecuteMoveDownCommand, CanExecuteMoveDownCommand);
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);

            SelectedItemsChanged += ItemsTable_SelectedItemsChanged;
        }

        public ICommand MoveUpCommand { get; }

        public ICommand MoveDownCommand { get; }

        public ICommand DeleteCommand { get; }

        /// <summary>
        /// Index drives the selection sort, so this must run after every reorder.
        /// </summary>
        public void UpdateIndex()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Index = i;
            }
        }

        private bool CanExecuteDeleteCommand()
        {
            return GetSelectedItems()?.Count > 0;
        }

        /// <summary>
        /// Only the lowest selected item is tested: a selected block moves down while its last row
        /// is above the bottom.
        /// </summary>
        private bool CanExecuteMoveDownCommand()
        {
            var sortedItems = _sortedSelectedItems;
            if (sortedItems.Length == 0) return false;

            var lastItem = sortedItems.Last();
            return Items.IndexOf(lastItem) < (Items.Count - 1);
        }

        private bool CanExecuteMoveUpCommand()
        {
            var sortedItems = _sortedSelectedItems;
            if (sortedItems.Length == 0) return false;

            var firstItem = sortedItems.First();
            return Items.IndexOf(firstItem) > 0;
        }

        private void ExecuteDeleteCommand()
        {
            OnDeleted(new DeleteEventArgs(GetSelectedItems().ToArray()));
            Update();
        }

        /// <summary>
        /// Moves the lowest item first. With four rows and rows 1 and 2 selected, row 2 goes to 3,
        /// then row 1 to 2, keeping the block together; in ascending order the first move would
        /// land on the other selected row and the second would swap them back.
        /// </summary>
        private void ExecuteMoveDownCommand()
        {
            var sortedItems = _sortedSelectedItems.ToList();
            sortedItems.Reverse();

            var active = Current;

            using (Items.SuspendListChangedEvents(true))
            {
                foreach (var item in sortedItems)
                {
                    var index = Items.IndexOf(item);

                    Items.RemoveAt(index);
                    Items.Insert(index + 1, item);
                }
                UpdateIndex();
            }

            Current = active;
            SetSelectedItems(sortedItems);

            Update();
        }

        /// <summary>
        /// Ascending order lets each item step into the slot its predecessor just left; the current
        /// item is captured first and assigned back afterwards.
        /// </summary>
        private void ExecuteMoveUpCommand()
        {
            var sortedItems = _sortedSelectedItems.ToList();

            var active = Current;

            using (Items.SuspendListChangedEvents(true))
            {
                foreach (var item in sortedItems)
                {
                    var index = Items.IndexOf(item);

                    Items.RemoveAt(index);
                    Items.Insert(index - 1, item);
                }
                UpdateIndex();
            }

            Current = active;
            SetSelectedItems(sortedItems);

            Update();
        }

        private void ItemsTable_SelectedItemsChanged(object sender, EventArgs e)
        {
            this._sortedSelectedItems = this.GetSelectedItems()?.OrderBy(x => x.Index).ToArray() ?? Array.Empty<Item>();
        }

        public event EventHandler<DeleteEventArgs> Deleted;

        protected virtual void OnDeleted(DeleteEventArgs e)
        {
            // Notifications stay suspended while handlers run, so any removals they make do not
            // raise a ListChanged for each item.
            using (Items.SuspendListChangedEvents(true))
            {
                Deleted?.Invoke(this, e);
            }
        }
    }
}

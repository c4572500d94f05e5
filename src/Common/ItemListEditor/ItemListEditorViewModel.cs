/*
 * Holds the item list behind the two-grid editor and tracks which list positions are selected. The
 * view reports each grid's selected indexes through SelectLeft and SelectRight, which enable the
 * remove and add commands. Running a command flips IsSelected on those items, updates the index
 * set and refreshes the grid rows. Load sets the list and the baseline set that IsListChanged is
 * compared against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;


namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public class ItemListEditorViewModel : ChangeableViewModel, IItemListEditorViewModel
    {
        private readonly UiBindingList<ItemListEditorGridItem> _gridItems = new UiBindingList<ItemListEditorGridItem>();
        /// <summary>
        /// Indexes last selected in the assigned grid; null until the view reports a selection,
        /// which keeps RemoveCommand disabled.
        /// </summary>
        private IList<int> _leftIndexes;
        private IList<int> _rightIndexes;
        /// <summary>
        /// Holds list indexes of the currently selected items, not item identities; _oldIds is the
        /// set captured by Load.
        /// </summary>
        private readonly HashSet<int> _ids = new HashSet<int>();
        private readonly HashSet<int> _oldIds = new HashSet<int>();
        
        public ItemListEditorViewModel()
        {
            this.AddCommand = new HardCommand(this.ExecuteAddCommand, this.CanExecuteAddCommand);
            this.RemoveCommand = new HardCommand(this.ExecuteRemoveCommand, this.CanExecuteRemoveCommand);

            this.Updating += this.ResourceSelectorViewModelUpdating;
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsListChanged { get; private set; }

        public ICommand AddCommand { get; }
        public ICommand RemoveCommand { get; }

        public BindingList<ItemListEditorGridItem> GridItems
        {
            get
            {
                return this._gridItems;
            }
        }

        public void SelectRight(IList<int> indexes)
        {
            this._rightIndexes = indexes;
            // Commands are notified so the buttons' enabled state follows the new selection.
            NotifyCommands();
        }

        public void SelectLeft(IList<int> indexes)
        {
            this._leftIndexes = indexes;
            NotifyCommands();
        }

        public bool GetIsSelected(int index)
        {
            return this._gridItems[index].IsSelected;
        }

        public virtual bool GetIsAvailable(int index)
        {
            return this._gridItems[index].IsAvailable;
        }

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        public int SelectedCount => this._ids.Count;

        /// <summary>
        /// Compares sets, not counts: loading with {1,3}, adding 5 and then removing it returns to
        /// {1,3} and reports no change.
        /// </summary>
        public bool GetIsListChanged()
        {
            return !this._oldIds.SetEquals(this._ids);
        }

        /// <summary>
        /// Makes the loaded selection the new baseline, so IsListChanged starts false.
        /// </summary>
        public void Load(IList<ItemListEditorGridItem> items)
        {
            this._oldIds.Clear();
            this._ids.Clear();
            for (var i = 0; i < items.Count; ++i)
            {
                if (!items[i].IsSelected)
                {
                    continue;
                }

                this._oldIds.Add(i);
                this._ids.Add(i);
            }

            this._gridItems.Reset(items);
            this.IsListChanged = false;
            ResetChanges();
            Update();
        }

        protected virtual bool CanExecuteAddCommand()
        {
            return this._rightIndexes != null && this._rightIndexes.Count > 0;
        }

        protected virtual bool CanExecuteRemoveCommand()
        {
            return this._leftIndexes != null && this._leftIndexes.Count > 0;
        }

        protected void ExecuteAddCommand()
        {
            this.UpdateItems(this._rightIndexes, true);
            Update();
        }

        protected void ExecuteRemoveCommand()
        {
            this.UpdateItems(this._leftIndexes, false);
            Update();
        }

        private void ResourceSelectorViewModelUpdating(object sender, EventArgs e)
        {

        }

        private void UpdateItems(ICollection<int> indices, bool isSelected)
        {
            // A null or empty index list leaves the items and IsListChanged untouched.
            if (indices == null || indices.Count <= 0)
            {
                return;
            }

            // Under 100 rows each changed item is reset on its own; at 100 or more one
            // ResetBindings replaces them, so adding 150 rows raises one list reset instead of 150
            // item changes.
            if (indices.Count < 100)
            {
                foreach (var row in indices)
                {
                    this._gridItems[row].IsSelected = isSelected;
                    if (isSelected)
                    {
                        this._ids.Add(row);
                    }
                    else
                    {
                        this._ids.Remove(row);
                    }
                    this._gridItems.ResetItem(row);
                }
            }
            else
            {
                foreach (var row in indices)
                {
                    this._gridItems[row].IsSelected = isSelected;
                    if (isSelected)
                    {
                        this._ids.Add(row);
                    }
                    else
                    {
                        this._ids.Remove(row);
                    }
                }

                this._gridItems.ResetBindings();
            }

            // Recomputed after every add or remove, so undoing an edit by hand clears the flag
            // again.
            this.IsListChanged = this.GetIsListChanged();
        }
    }
}

/*
 * Keeps the custom commands as GridItems in a grid view model, plus one editor view model that
 * follows the table's current row. Load fills the grid from server command objects and resets
 * change tracking; Save reads the objects back in grid order. When the editor raises Saved, a new
 * item is inserted after the current row and becomes current. When it raises Cancelled, the editor
 * is rebuilt for the current row. Any list change sets _isListChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Editors;
using Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands
{
    public class CustomCommandListViewModel : ChangeableViewModel, IApplyChanges
    {
        /// <summary>
        /// Backing field for EditorViewModel. The setter moves the Saved/Cancelled subscriptions
        /// from the old editor to the new one, so only the active editor's events reach this model.
        /// </summary>
        private ValidatableViewModel _editorViewModel;

        /// <summary>
        /// Marked for change tracking with a default of false. It is set by every list change and
        /// cleared after Load, so a fresh load does not count as a change.
        /// </summary>
        [TrackChanges(DefaultValue = false)]
        [UsedImplicitly]
        private bool _isListChanged;

        public CustomCommandListViewModel()
        {
            RegisterSubModel("ItemsTable", ItemsTable = new GridViewModel());
            ItemsTable.CurrentChanged += TableViewModel_CurrentChanged;
            CreateCommandCommand = new HardCommand(ExecuteCreateCommandCommand, CanExecuteCreateCommandCommand);

            ItemsTable.Items.ListChanged += Items_ListChanged;

            // Starts with an editor on a blank new command, so the editor panel has content before
            // any row is selected.
            EditorViewModel = GetEditorModel(null);
        }

        #region Properties

        public ICommand CreateCommandCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public ValidatableViewModel EditorViewModel
        {
            get { return _editorViewModel; }
            private set
            {
                // Assigning the same instance returns early, so the handlers are not detached and
                // reattached for the same editor.
                if (ReferenceEquals(_editorViewModel, value)) return;
                // Only editors that implement IItemEditorViewModel get their Saved and Cancelled
                // events hooked; other validatable models are stored without handlers.
                if (_editorViewModel is IItemEditorViewModel)
                {
                    IItemEditorViewModel oldModel = (IItemEditorViewModel) _editorViewModel;

                    oldModel.Saved -= ItemEditorViewModel_Saved;
                    oldModel.Cancelled -= ItemEditorViewModel_Cancelled;
                }

                _editorViewModel = value;

                if (_editorViewModel is IItemEditorViewModel)
                {
                    IItemEditorViewModel newModel = (IItemEditorViewModel) _editorViewModel;

                    newModel.Saved += ItemEditorViewModel_Saved;
                    newModel.Cancelled += ItemEditorViewModel_Cancelled;
                }
            }
        }

        [TrackChanges(TrackChangesDetectionOptions.All)]
        public GridViewModel ItemsTable { get; private set; }


        #endregion

        #region Methods

        /// <summary>
        /// Saves the changes. Returns true if success, false if fails (there are validation errors)
        /// </summary>
        /// <returns>false if fails, true if success</returns>
        public bool ApplyChanges()
        {
            // Only validates; no data is written here, because the commands leave the model
            // through Save.
            if (!Validate())
            {
                RaiseValidationError();
                return false;
            }

            return true;
        }

        public void Load(List<CentralServer.GsmModem.CustomCommand> commands)
        {
            using (new Initializer(this))
            {
                // List-changed events are suspended while the grid is refilled, so
                // Items_ListChanged does not flag the load as an edit. The flag and the tracked
                // changes are still reset explicitly afterwards.
                using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ItemsTable.Items))
                {
                    ItemsTable.Items.Clear();
                    foreach (CentralServer.GsmModem.CustomCommand command in commands)
                    {
                        GridItem item = new GridItem(command);

                        ItemsTable.Items.Add(item);
                    }
                }

                _isListChanged = false;
                ResetChanges();
            }

            Update();
        }

        public List<CentralServer.GsmModem.CustomCommand> Save()
        {
            var filters = new List<CentralServer.GsmModem.CustomCommand>();

            // Returns the CustomCommand instances held by the items in table order, skipping any
            // item whose Object is null.
            foreach (GridItem item in ItemsTable.Items)
            {
                CentralServer.GsmModem.CustomCommand filter = item.Object;

                if (filter != null) filters.Add(filter);
            }

            return filters;
        }

        private bool CanExecuteCreateCommandCommand()
        {
            return true;
        }

        private void ExecuteCreateCommandCommand()
        {
            // The new item is marked IsNew and is not added to the table until the editor raises
            // Saved.
            var item = new GridItem(new CentralServer.GsmModem.CustomCommand()) {IsNew = true};
            var editorModel = GetEditorModel(item);

            EditorViewModel = editorModel;

            UpdateState();
        }


        private ValidatableViewModel GetEditorModel(GridItem item)
        {
            // An item with a command gets an editor on that item. A null item (no current row) or
            // an item with a null Object gets an editor on a fresh new item. Either way the editor
            // receives this model.
            if (item?.Object != null)
            {
                return new CustomCommandEditorViewModel(this)
                {
                    Item = item
                };
            }

            return new CustomCommandEditorViewModel(this)
            {
                Item = new GridItem(new CentralServer.GsmModem.CustomCommand()) {IsNew = true}
            };
        }

        #endregion

        #region Event Handlers

        private void ItemEditorViewModel_Cancelled(object sender, System.EventArgs e)
        {
            var editorModel = GetEditorModel(ItemsTable.Current);

            EditorViewModel = editorModel;

            UpdateState();
        }

        private void ItemEditorViewModel_Saved(object sender, System.EventArgs e)
        {
            GridItem item = ((IItemEditorViewModel) sender).Item;

            item.IsNew = false;

            // A saved item not yet in the list is inserted just after the current row. For
            // example, with Current at index 2 it goes to index 3. If Current is not in the list,
            // IndexOf yields -1 and the item goes to index 0.
            if (!ItemsTable.Items.Contains(item))
            {
                int index = ItemsTable.Items.IndexOf(ItemsTable.Current);

                ItemsTable.Items.Insert(index + 1, item);
            }

            // Raises a property change so the row display is refreshed for an item edited in
            // place.
            item.RaisePropertyChanged();

            // Making the saved item current raises CurrentChanged, which rebuilds the editor for
            // that row.
            ItemsTable.Current = item;

            UpdateState();
        }

        private void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Any add, remove, move or item change marks the list as changed.
            _isListChanged = true;

            Update();
        }

        private void TableViewModel_CurrentChanged(object sender, System.EventArgs e)
        {
            // Replaces the editor with one for the new current row, or with one for a blank new
            // command when there is no current row.
            var editorModel = GetEditorModel(ItemsTable.Current);

            EditorViewModel = editorModel;

            UpdateState();
        }

        #endregion
    }
}

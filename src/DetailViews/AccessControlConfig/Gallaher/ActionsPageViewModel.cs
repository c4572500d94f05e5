/*
 * Shows and edits the list of actions stored as JSON inside an access-control config resource.
 * Load decodes that JSON into cloned grid items, and Save serializes the grid's actions back into
 * the resource. The shared ActionEditorViewModel edits whichever grid item is current. A created
 * action lives only in the editor until applied, when the Saved handler adds it to the table.
 * Event types and doors are fetched from the server after Load, and creating actions waits until
 * they arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    public class ActionsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public ActionsPageViewModel()
        {
            // Context is set by its property initializer before this body runs, so the editor gets
            // a real instance. The editor later sees the definition that reload stores on it.
            EditorViewModel = new ActionEditorViewModel(Context);
            TableViewModel = new ActionsTable(null);
            TableViewModel.CurrentChanged += TableViewModel_CurrentChanged;
            TableViewModel.SelectedItemsChanged += OnTableViewModelSelectedItemsChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;
            EditorViewModel.Saved += OnEditorViewModelSaved;
            EditorViewModel.Cancelled += OnEditorViewModelCancelled;

            CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
            ReloadConfigurationCommand = new HardCommand(ExecuteReloadConfigurationCommand, CanExecuteReloadConfigurationCommand);
        }

        public ActionEditorViewModel EditorViewModel { get; }
        public AccessControlContext Context { get; } = new AccessControlContext();

        [NotifyPropertyChanged(false)]
        public bool IsConfigurationReceived { get; private set; }
        public ActionsTable TableViewModel { get; }

        public ICommand CreateCommand { get; }
        public ICommand DeleteCommand { get; }
        public ICommand ReloadConfigurationCommand { get; }

        public void Load(ICSObject resource,ObjectResult response)
        {
            _resource = resource;
            // The resource must be a CentralServer.AccessControlConfig. A missing config or action
            // list is handled by the null check below and leaves the table empty.
            JsonHelper.TryDeserialize(((CentralServer.AccessControlConfig)_resource).DecodeAsAccessControlGallagherConfig().ActionConfigJson, out _actionConfig);

            // List-changed events are held back while rebuilding, so Items_ListChanged does not
            // run for each added item.
            using (TableViewModel.Items.SuspendListChangedEvents())
            {
                TableViewModel.Items.Clear();

                if (_actionConfig?.Actions != null)
                {
                    // Sorted by title. Each action is cloned so grid edits leave _actionConfig
                    // untouched, since IsListChanged uses it as the loaded baseline.
                    foreach (var action in _actionConfig.Actions.OrderBy(x => x.Title))
                    {
                        var gridItem = new ActionGridItem
                        {
                            Action = JsonHelper.CloneBySerialization(action)
                        };

                        TableViewModel.Items.Add(gridItem);
                    }
                }
            }

            ResetChanges();
            Update();

            ReloadConfigurationCommand.Execute(null);
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.AccessControlConfig accessControlConfig = (CentralServer.AccessControlConfig)resource;
            var config = accessControlConfig.DecodeAsAccessControlGallagherConfig();

            // Actions are saved in grid order. A new action still open in the editor and not yet
            // applied is not in the table, so it is left out.
            var configModel = new GallaherActionConfig
            {
                Actions = TableViewModel.Items.Select(x => x.Action).ToList()
            };

            var cfgJson = JsonHelper.Serialize(configModel);

            config.ActionConfigJson = cfgJson;
            config.Encode(accessControlConfig);
        }

        bool CanExecuteCreateCommand()
        {
            return true
                && IsConfigurationReceived
                ;
        }

        bool CanExecuteDeleteCommand()
        {
            return TableViewModel.Current != null;
        }

        bool CanExecuteReloadConfigurationCommand()
        {
            return !_isUpdating;
        }

        void ExecuteCreateCommand()
        {
            // The id is an uppercase GUID in D format, e.g. 0F8FAD5B-D9CB-469F-A165-70867728950E.
            // Priority 1 lies within the editor's 1 to 9 check.
            var newAction = new Action
            {
                Id = Guid.NewGuid().ToString("D").ToUpperInvariant(),
                Title = "New action",
                Priority = 1
            };

            var gridItem = new ActionGridItem
            {
                Action = newAction,
                IsNew = true
            };

            // The item goes only to the editor; it reaches the table in OnEditorViewModelSaved
            // after Apply.
            EditorViewModel.Item = gridItem;
            Update();
            EditorViewModel.Activate();
        }

        void ExecuteDeleteCommand()
        {
            // Removing an item raises ListChanged, which recomputes _listChanged.
            TableViewModel.Items.Remove(TableViewModel.Current);
            Update();
        }

        /// <summary>
        /// This is async void, so callers do not wait for it. The _isUpdating flag stops a second
        /// request from starting while one is in flight.
        /// </summary>
        async void ExecuteReloadConfigurationCommand()
        {
            if (_isUpdating)
            {
                return;
            }

            // A resource not yet stored has no server-side definitions to fetch, so creating stays
            // disabled.
            if (_resource.IsNew())
            {
                _accessControlDefinition = null;
                IsConfigurationReceived = false;
                Update();
                return;
            }

            _isUpdating = true;
            IsConfigurationReceived = false;
            Update();

            try
            {
                JsonHelper.TryDeserialize(await Globals.CurrentSession.DataManager.DoAsync(x => x.GetAccessControlActionDefinitions(_resource.Id), default), out _accessControlDefinition);
                Context.AccessControlDefinition = _accessControlDefinition;
                // Creating is enabled only when a definition was actually obtained.
                IsConfigurationReceived = _accessControlDefinition != null;
                Warning = null;
            }
            catch (Exception e)
            {
                // On failure the exception text goes to Warning and IsConfigurationReceived stays
                // false. The context keeps whatever definition it held before.
                Warning = e.Message;
            }
            finally
            {
                _isUpdating = false;
                Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Warning { get; private set; }

        /// <summary>
        /// Compares the loaded actions with the grid's, element by element in order, using the
        /// Default comparer from EqualityComparer. A missing config counts as an empty list, so an
        /// empty grid then reads as unchanged.
        /// </summary>
        bool IsListChanged()
        {
            IEnumerable<Action> left = _actionConfig?.Actions;
            IEnumerable<Action> right = TableViewModel.Items.Select(x => x.Action);
            return !(left ?? Enumerable.Empty<Action>()).SequenceEqual(right, EqualityComparer.Default.GetComparer<Action>());
        }

        void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            _listChanged = IsListChanged();
            Update();
        }

        void OnEditorViewModelCancelled(object sender, EventArgs e)
        {
            // Reassigning the item makes the editor re-read the table's current item. That
            // discards unapplied edits and drops a new item that was never applied.
            EditorViewModel.Item = TableViewModel.Current;
        }

        void OnEditorViewModelSaved(object sender, EventArgs e)
        {
            // A new item is added once and its flag cleared, so later applies only edit it in
            // place. ResetBindings refreshes the rows because the Action changed in place without
            // a list change.
            var gridItem = EditorViewModel.Item;

            if (gridItem.IsNew)
            {
                TableViewModel.Items.Add(gridItem);
                gridItem.IsNew = false;
            }

            TableViewModel.Items.ResetBindings();
            TableViewModel.Current = gridItem;
        }

        void OnTableViewModelSelectedItemsChanged(object sender, EventArgs e)
        {
            Update();
        }

        void TableViewModel_CurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.Item = TableViewModel.Current;
            Update();
        }

        AccessControlDefinition _accessControlDefinition;
        GallaherActionConfig _actionConfig;
        bool _isUpdating;
        /// <summary>
        /// Holds the IsListChanged result. It is marked for change tracking with a default of false
        /// and is set only in Items_ListChanged.
        /// </summary>
        [TrackChanges(DefaultValue = false)]
        [Csc.Infrastructure.Annotations.UsedImplicitly]
        bool _listChanged;
        ICSObject _resource;
    }
}

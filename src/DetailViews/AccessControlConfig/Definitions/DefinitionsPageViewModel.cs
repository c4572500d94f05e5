/*
 * Presents an access control object's security definitions (actions, parameters and statuses) as
 * an editable grouped table and writes the edits back. Load decodes the definitions stored on the
 * resource, builds the table from them, and starts a reload. The reload fetches the server's
 * definitions and rebuilds the table by merging both sets, retrying every second until it succeeds
 * or the parent's token is cancelled. Selecting a row swaps in a type-specific editor whose Saved
 * and Cancelled events feed back into the table. List changes recompute whether the shown
 * configuration counts as saved, which a validation rule reports. Save flattens the non-orphan
 * rows into a new definitions object and encodes it onto the resource.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CentralServer;
    using Csc.Data;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Extensions;
    using Csc.Infrastructure.Serialization;
    using Csc.Infrastructure.Validation;
    using Garvanex.Shell.Data;
    using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors;
    using Csc.Infrastructure;
    using Properties;

    public class DefinitionsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Every value of the severity enum, sorted ascending, offered as a bindable list;
        /// RefreshColors calls ResetBindings on it so bound controls reread the colors.
        /// </summary>
        public readonly BindingList<AccessControlSeverities> Severities = new BindingList<AccessControlSeverities>(
            Enum.GetValues(typeof(AccessControlSeverities)).Cast<AccessControlSeverities>().OrderBy(x => x).ToList());

        /// <summary>
        /// The resource passed to Load; its Id keys the server fetch, and its IsNew state gates
        /// both the reload command and the validation rule.
        /// </summary>
        private AccessControlConfig _accessControl;
        /// <summary>
        /// Definitions fetched from the server by the reload; null until the first successful
        /// fetch, so the first RecreateItems call from Load builds rows from the user definitions
        /// alone.
        /// </summary>
        private SecurityDefinitions _accessControlConfig;
        private object _editorViewModel;
        /// <summary>
        /// Set while a fetch attempt runs and cleared in that attempt's finally block, so it guards
        /// the fetch itself rather than the one-second wait between attempts.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// Mirrors whether any row reports a change; the attribute lets change tracking see edits
        /// made inside rows, with false as the unchanged value.
        /// </summary>
        [TrackChanges(DefaultValue = false)]
        [UsedImplicitly]
        private bool _isListChanged;

        /// <summary>
        /// Definitions decoded from the resource at Load; every later rebuild passes this object as
        /// the original user configuration that rows compare against.
        /// </summary>
        private SecurityDefinitions _userConfig;

        public DefinitionsPageViewModel()
        {
            ItemsTable = new ItemsTable();
            SeverityColors = new Dictionary<AccessControlSeverities, Color>();
            ReloadConfigurationCommand = new HardCommand(ExecuteReloadConfigurationCommand,
                this.CanExecuteReloadConfigurationCommand);

            // Changing the selected row replaces the editor, and any list change recomputes the
            // saved state, so both handlers must be attached before Load fills the table.
            ItemsTable.CurrentChanged += this.ItemsTable_CurrentChanged;
            ItemsTable.Items.ListChanged += this.Items_ListChanged;

            // The rule passes for a new object, since nothing can be fetched for it yet; otherwise
            // it reports an error until Items_ListChanged has set IsActualConfigurationSaved to
            // true.
            AddValidationRule(() => this.IsActualConfigurationSaved, () => this, x => x._accessControl.IsNew() || x.IsActualConfigurationSaved,
                x => Resources.DefinitionsPageViewModel_Configuration_is_not_saved, ValidationSeverity.Error);
        }

        /// <summary>
        /// True when rows exist or the server data is loaded and no row reports a system change;
        /// recomputed on every list change.
        /// </summary>
        [NotifyPropertyChanged(NotifyValueChanged = false)]
        public bool IsActualConfigurationSaved { get; private set; }

        public ItemsTable ItemsTable { get; }

        /// <summary>
        /// The editor for the selected row, or null for group rows and no selection; the setter
        /// moves the Saved and Cancelled subscriptions so only the current editor reports back to
        /// this page.
        /// </summary>
        [NotifyPropertyChanged(NotifyValueChanged = false)]
        public object EditorViewModel
        {
            get => _editorViewModel;

            private set
            {
                // Reassigning the same editor returns early, which keeps the event handlers from
                // being detached and attached again.
                if (_editorViewModel == value)
                {
                    return;
                }

                if (_editorViewModel is IItemEditorViewModel saveEditorViewModel)
                {
                    saveEditorViewModel.Saved -= this.ItemEditorViewModel_Saved;
                    saveEditorViewModel.Cancelled -= this.ItemEditorViewModel_Cancelled;
                }

                _editorViewModel = value;

                if (_editorViewModel is IItemEditorViewModel saveEditorViewModel1)
                {
                    saveEditorViewModel1.Saved += this.ItemEditorViewModel_Saved;
                    saveEditorViewModel1.Cancelled += this.ItemEditorViewModel_Cancelled;
                }
            }
        }

        public Dictionary<AccessControlSeverities, Color> SeverityColors { get; }

        [NotifyPropertyChanged(NotifyValueChanged = false)]
        public bool IsDataLoaded { get; private set; }

        public ICommand ReloadConfigurationCommand { get; }

        [NotifyPropertyChanged(NotifyValueChanged = false)]
        public string Warning { get; private set; }

        /// <summary>
        /// The cast throws InvalidCastException for any other resource type. The table is first
        /// built from the stored definitions alone, so it shows content before the server fetch
        /// completes.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _accessControl = (AccessControlConfig) resource;
            // The returned task is not awaited, so the colors may arrive after the rows are built;
            // RefreshColors then calls Update on every row to apply them.
            this.RefreshColors();
            _userConfig = ParameterHelper.DecodeAsSecurityDefinitions(_accessControl.Definitions);

            // Passing _userConfig as both the working and the original configuration makes every
            // row start unchanged relative to what the resource stored.
            this.RecreateItems(_userConfig, _accessControlConfig, _userConfig);
            // Clears change tracking so the freshly built table counts as the baseline, not as a
            // user edit.
            this.ResetChanges();
            Update();

            this.ReloadConfigurationCommand.Execute(null);

            // Assigned after the reload starts, so this message takes the place of any status text
            // that start posted.
            if (_accessControl.IsNew())
            {
                Warning = Resources.DefinitionsPageViewModel_Configuration_cannot_be_fetched_for_new_object;
            }
        }

        /// <summary>
        /// Rebuilds the definitions from the current rows instead of keeping _userConfig, so orphan
        /// rows are dropped and the editors' changes are written.
        /// </summary>
        public void Save(ICSObject resource, DetailViews.UpdateRequest request)
        {
            var accessControlConfig = (AccessControlConfig) resource;
            var definitions = ParameterHelper.Encode(this.CreateConfiguration());
            accessControlConfig.Definitions = definitions;
        }

        /// <summary>
        /// Retries the fetch each time the page becomes active while no server data has loaded, for
        /// example after an earlier attempt failed.
        /// </summary>
        protected override void OnActivated()
        {
            if (IsDataLoaded == false)
            {
                this.ReloadConfigurationCommand.Execute(null);
            }
        }

        private bool CanExecuteReloadConfigurationCommand()
        {
            return _isBusy == false && _accessControl.IsNew() == false;
        }

        /// <summary>
        /// Walks the rows in table order, skips orphans, and ignores group rows because no case
        /// matches them. Each list is created only when its first entry appears, so a category with
        /// no rows stays null. Example: rows [Actions group, action A, orphan action B, parameter P
        /// with a value] give Actions [A], Parameters [P], ParameterValues [P's value] and Statuses
        /// null.
        /// </summary>
        private SecurityDefinitions CreateConfiguration()
        {
            var updatedConfiguration = new SecurityDefinitions();

            for (var i = 0; i < ItemsTable.Items.Count; i++)
            {
                var item = ItemsTable.Items[i];

                if (item.ItemStatus == ItemStatus.Orphan)
                {
                    continue;
                }

                switch (item)
                {
                    case Item.ActionItem actionItem:
                        if (updatedConfiguration.Actions == null)
                        {
                            updatedConfiguration.Actions = new List<SecurityAction>();
                        }

                        updatedConfiguration.Actions.Add(actionItem.Action);

                        break;

                    case Item.ParameterItem parameterItem:
                        if (updatedConfiguration.Parameters == null)
                        {
                            updatedConfiguration.Parameters = new List<SecurityActionParameter>();
                        }

                        updatedConfiguration.Parameters.Add(parameterItem.Parameter);

                        // A parameter row without a value contributes only the parameter
                        // definition.
                        if (parameterItem.Value != null)
                        {
                            if (updatedConfiguration.ParameterValues == null)
                            {
                                updatedConfiguration.ParameterValues = new List<SecurityActionParameterValue>();
                            }

                            updatedConfiguration.ParameterValues.Add(parameterItem.Value);
                        }

                        break;

                    case Item.StatusItem statusItem:
                        if (updatedConfiguration.Statuses == null)
                        {
                            updatedConfiguration.Statuses = new List<SecurityStatus>();
                        }

                        updatedConfiguration.Statuses.Add(statusItem.Status);

                        break;
                }
            }

            return updatedConfiguration;
        }

        /// <summary>
        /// Fetches the server definitions in a loop that ends on success or when the parent's token
        /// is cancelled. A failed attempt shows the exception message as the warning and waits one
        /// second before trying again.
        /// </summary>
        private async void ExecuteReloadConfigurationCommand()
        {
            // A second invocation while a fetch is running returns at once instead of starting a
            // parallel loop.
            if (_isBusy)
            {
                return;
            }

            _isBusy = true;

            Warning = Resources.DefinitionsPageViewModel_Fetching_configuration;
            Update();

            var token = ParentViewModel.CancellationToken;

            while (token.IsCancellationRequested == false)
            {
                try
                {
                    _accessControlConfig = await Globals.CurrentSession.DataManager.DoAsync(
                        x => x.GetSecurityDefinitions(_accessControl.Id), token);
                    IsDataLoaded = true;

                    // Captures the rows as currently edited before rebuilding, so user changes
                    // made while the fetch was pending carry into the merged table.
                    var updatedConfiguration = this.CreateConfiguration();

                    // The server definitions are merged in, while _userConfig stays the original,
                    // so rows compare against what the resource stored rather than against the
                    // edited state.
                    this.RecreateItems(updatedConfiguration, _accessControlConfig, _userConfig);

                    Warning = null;

                    break;
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    // A failed attempt marks the data as not loaded, so the page activation
                    // handler and the saved-state check both treat the server data as missing.
                    IsDataLoaded = false;
                    Warning = ex.Message;
                }
                finally
                {
                    // Runs on success, cancellation and failure alike, including after the break,
                    // so the command becomes executable again and the UI is refreshed after every
                    // attempt.
                    _isBusy = false;
                    Update();
                }

                // Reached only after a cancellation or a failure, because success leaves the loop;
                // the wait uses the same token, so cancelling the page also stops the pause.
                await Task.Delay(1000, token).WaitCompleteAsync();
            }
        }

        /// <summary>
        /// Type patterns do not match null, so both a missing selection and a group row yield no
        /// editor; only the status editor is given this page.
        /// </summary>
        private object GetEditorModel(Item item)
        {
            return item switch
            {
                Item.ActionItem actionItem => new ActionEditorViewModel {Item = item},
                Item.ParameterItem parameterItem => new ParameterEditorViewModel {Item = item},
                Item.StatusItem statusItem => new StatusEditorViewModel(this) {Item = item},
                _ => null
            };
        }

        /// <summary>
        /// Discards the editor's unsaved edits by building a fresh editor for the same selected
        /// row.
        /// </summary>
        private void ItemEditorViewModel_Cancelled(object sender, EventArgs e)
        {
            EditorViewModel = GetEditorModel(ItemsTable.Current);
            UpdateState();
        }

        /// <summary>
        /// The editor's Item may be a new row that is not yet in the table; it is added first so
        /// that selecting it below can succeed.
        /// </summary>
        private void ItemEditorViewModel_Saved(object sender, EventArgs e)
        {
            var item = ((IItemEditorViewModel) sender).Item;
            if (ItemsTable.Items.Contains(item) == false)
            {
                ItemsTable.Items.Add(item);
            }

            item.Update();
            // Selecting the saved row raises CurrentChanged, which in turn replaces the editor
            // with a fresh one for that row.
            ItemsTable.Current = item;
            UpdateState();
        }

        /// <summary>
        /// Recomputes both change flags from the whole list on every change. Example: after a
        /// rebuild with only group rows and a failed fetch, CheckAnyConfig and IsDataLoaded are
        /// both false, so the configuration counts as not saved and the validation rule fails for
        /// an existing object.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            _isListChanged = ItemsTable.Items.Any(x => x.IsChanged);
            IsActualConfigurationSaved = (this.CheckAnyConfig() || IsDataLoaded) &&
                                         ItemsTable.Items.Any(x => x.IsSystemChanged) == false;
            Update();
        }

        /// <summary>
        /// Group rows alone do not count as configuration; any action, parameter or status row
        /// does.
        /// </summary>
        private bool CheckAnyConfig()
        {
            return ItemsTable.Items.Any(x => (x is Item.GroupItem) == false);
        }

        private void ItemsTable_CurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel = GetEditorModel(ItemsTable.Current);
            UpdateState();
        }

        /// <summary>
        /// Builds a flat list of rows linked by ParentId: root groups for actions, parameters and
        /// statuses, and per-type subgroups under actions and statuses. Server entries come first
        /// and take the matching user entry (same Type and Token) as their editable value when
        /// there is one. User entries follow with no server counterpart, and AddItem drops any row
        /// whose Id is already present.
        /// </summary>
        private void RecreateItems(SecurityDefinitions userConfiguration,
            SecurityDefinitions accessControlConfiguration, SecurityDefinitions originalUserConfiguration)
        {
            var items = new List<Item>();
            var dictionary = new Dictionary<string, Item>();

            // When called from Load the working and original configurations are the same object,
            // so these assignments also give the originals the non-null lists that later
            // FirstOrDefault lookups read.
            userConfiguration.Actions ??= new List<SecurityAction>();
            userConfiguration.Parameters ??= new List<SecurityActionParameter>();
            userConfiguration.ParameterValues ??= new List<SecurityActionParameterValue>();
            userConfiguration.Statuses ??= new List<SecurityStatus>();

            // Returns the subgroup for a status type, creating it under the given root on first
            // use, so each type gets one subgroup however many statuses share it.
            Item GetStatusGroupItem(SecurityStatus status, string rootGroupId)
            {
                var statusGroupId = $@"Statuses\{status.Type}";
                if (dictionary.TryGetValue(statusGroupId, out var statusGroupItem) == false)
                {
                    statusGroupItem = new Item.GroupItem(status.Type.GetCsObjectInfo().ImageType,
                        status.Type.GetCsObjectInfo().Name, statusGroupId, this)
                    {
                        ParentId = rootGroupId
                    };

                    AddItem(statusGroupItem);
                }

                return statusGroupItem;
            }

            Item GetActionGroupItem(SecurityAction action, string rootGroupId)
            {
                var actionGroupId = $@"Actions\{action.Type}";
                if (dictionary.TryGetValue(actionGroupId, out var actionGroupItem) == false)
                {
                    actionGroupItem = new Item.GroupItem(action.Type.GetCsObjectInfo().ImageType,
                        action.Type.GetCsObjectInfo().Name, actionGroupId, this)
                    {
                        ParentId = rootGroupId
                    };

                    AddItem(actionGroupItem);
                }

                return actionGroupItem;
            }

            // Keeps the row list and the Id lookup in step; a duplicate Id leaves both unchanged
            // and returns false.
            bool AddItem(Item item)
            {
                if (dictionary.ContainsKey(item.Id))
                {
                    return false;
                }

                items.Add(item);
                dictionary[item.Id] = item;
                return true;
            }

            // A root group is created only when the server or the user has at least one entry of
            // that kind, so empty categories show no group.
            if ((accessControlConfiguration?.Actions != null && accessControlConfiguration.Actions.Any()) ||
                (userConfiguration.Actions != null && userConfiguration.Actions.Any()))
            {
                const string _ACTIONS = "Actions";
                if (dictionary.TryGetValue(_ACTIONS, out var item) == false)
                {
                    item = new Item.GroupItem(ImageType.Delta, "Actions", _ACTIONS, this);
                    AddItem(item);
                }

                if (accessControlConfiguration?.Actions != null)
                {
                    foreach (var action in accessControlConfiguration.Actions)
                    {
                        var actionGroupItem = GetActionGroupItem(action, _ACTIONS);

                        var userAction =
                            userConfiguration.Actions.FirstOrDefault(x =>
                                x.Type == action.Type && x.Token == action.Token);
                        var originalAction =
                            originalUserConfiguration.Actions.FirstOrDefault(x =>
                                x.Type == action.Type && x.Token == action.Token);

                        // Each argument is cloned, so the row's editable object is separate from
                        // the server and original objects passed alongside it.
                        var value = new Item.ActionItem(
                            userAction?.CloneBySerialization() ?? action.CloneBySerialization(), action,
                            originalAction, this)
                        {
                            ParentId = actionGroupItem.Id
                        };
                        AddItem(value);
                    }
                }

                // User actions are added with no server counterpart; whether a row appears depends
                // only on AddItem's Id check against the rows already built.
                foreach (var action in userConfiguration.Actions)
                {
                    var actionGroupItem = GetActionGroupItem(action, _ACTIONS);

                    var originalAction =
                        originalUserConfiguration.Actions.FirstOrDefault(x =>
                            x.Type == action.Type && x.Token == action.Token);

                    var value = new Item.ActionItem(action.CloneBySerialization(), null, originalAction, this)
                    {
                        ParentId = actionGroupItem.Id
                    };
                    AddItem(value);
                }
            }

            if ((accessControlConfiguration?.Parameters != null && accessControlConfiguration.Parameters.Any()) ||
                (userConfiguration.Parameters != null && userConfiguration.Parameters.Any()))
            {
                // Parameters get no per-type subgroup; every parameter row hangs directly under
                // the root group.
                const string _PARAMETERS = "Parameters";
                if (dictionary.TryGetValue(_PARAMETERS, out var item) == false)
                {
                    item = new Item.GroupItem(ImageType.Parameters, "Parameters", _PARAMETERS, this);
                    AddItem(item);
                }

                if (accessControlConfiguration?.Parameters != null)
                {
                    foreach (var parameter in accessControlConfiguration.Parameters)
                    {
                        var userParameter =
                            userConfiguration.Parameters.FirstOrDefault(x =>
                                x.Type == parameter.Type && x.Token == parameter.Token);
                        var originalParameter =
                            originalUserConfiguration.Parameters.FirstOrDefault(x =>
                                x.Type == parameter.Type && x.Token == parameter.Token);
                        // Values are matched by Token alone, unlike parameters, which are matched
                        // by Type and Token.
                        var parameterValue =
                            userConfiguration.ParameterValues.FirstOrDefault(x => x.Token == parameter.Token);

                        var value = new Item.ParameterItem(
                            userParameter?.CloneBySerialization() ?? parameter.CloneBySerialization(),
                            parameterValue?.CloneBySerialization(), parameter, originalParameter, parameterValue,
                            this)
                        {
                            ParentId = item.Id
                        };
                        AddItem(value);
                    }
                }

                foreach (var parameter in userConfiguration.Parameters)
                {
                    var originalParameter =
                        originalUserConfiguration.Parameters.FirstOrDefault(x =>
                            x.Type == parameter.Type && x.Token == parameter.Token);
                    var parameterValue =
                        userConfiguration.ParameterValues.FirstOrDefault(x => x.Token == parameter.Token);

                    var value = new Item.ParameterItem(parameter.CloneBySerialization(),
                        parameterValue?.CloneBySerialization(), null, originalParameter, parameterValue, this)
                    {
                        ParentId = item.Id
                    };
                    AddItem(value);
                }
            }

            if ((accessControlConfiguration?.Statuses != null && accessControlConfiguration.Statuses.Any()) ||
                (userConfiguration.Statuses != null && userConfiguration.Statuses.Any()))
            {
                const string _STATUSES = "Statuses";
                if (dictionary.TryGetValue(_STATUSES, out var item) == false)
                {
                    item = new Item.GroupItem(ImageType.Statuses, "Statuses", _STATUSES, this);
                    AddItem(item);
                }

                if (accessControlConfiguration?.Statuses != null)
                {
                    foreach (var status in accessControlConfiguration.Statuses)
                    {
                        // Builds the status subgroup inline, registering it in both the lookup and
                        // the list just as GetStatusGroupItem does through AddItem.
                        var statusGroupId = $@"Statuses\{status.Type}";
                        if (dictionary.TryGetValue(statusGroupId, out var statusGroupItem) == false)
                        {
                            statusGroupItem = new Item.GroupItem(status.Type.GetCsObjectInfo().ImageType,
                                status.Type.GetCsObjectInfo().Name, statusGroupId, this)
                            {
                                ParentId = _STATUSES
                            };

                            dictionary.Add(statusGroupId, statusGroupItem);
                            items.Add(statusGroupItem);
                        }

                        var userStatus =
                            userConfiguration.Statuses.FirstOrDefault(
                                x => x.Type == status.Type && x.Token == status.Token);
                        var originalStatus =
                            originalUserConfiguration.Statuses.FirstOrDefault(x =>
                                x.Type == status.Type && x.Token == status.Token);

                        var value = new Item.StatusItem(userStatus?.CloneBySerialization() ?? status.CloneBySerialization(), status,
                            originalStatus, this)
                        {
                            ParentId = statusGroupItem.Id
                        };
                        AddItem(value);
                    }
                }

                foreach (var status in userConfiguration.Statuses)
                {
                    var statusGroupItem = GetStatusGroupItem(status, _STATUSES);

                    var originalStatus =
                        originalUserConfiguration.Statuses.FirstOrDefault(x =>
                            x.Type == status.Type && x.Token == status.Token);

                    var value = new Item.StatusItem(status.CloneBySerialization(), null, originalStatus, this)
                    {
                        ParentId = statusGroupItem.Id
                    };
                    AddItem(value);
                }
            }

            // Hands the whole rebuilt list to the table's item collection in one call, after all
            // rows and groups are built.
            Csc.Infrastructure.Bindings.Helpers.Reset(ItemsTable.Items, items);
        }

        /// <summary>
        /// Reloads the policies cache and copies the severity colors from the first policies object
        /// into SeverityColors. Any exception is swallowed, and no policies object leaves the
        /// previous colors in place.
        /// </summary>
        private async Task RefreshColors()
        {
            try
            {
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] {CSObjectTypes.Policies});

                var policies = Globals.CurrentSession.DataReader.GetCache<Policies>().Values.FirstOrDefault();

                if (policies != null)
                {
                    SeverityColors.Clear();
                    foreach (var pair in policies.GetAccessControlConfiguration().SeverityColors)
                    {
                        SeverityColors.Add(pair.Key, pair.Value);
                    }

                    // After the dictionary is refilled, the severity list and every row are
                    // refreshed so they pick up the new colors.
                    Severities.ResetBindings();
                    this.UpdateTableItems();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls Update on each row so it re-reads shared state such as SeverityColors.
        /// </summary>
        private void UpdateTableItems()
        {
            foreach (var item in ItemsTable.Items)
            {
                item.Update();
            }
        }
    }
}

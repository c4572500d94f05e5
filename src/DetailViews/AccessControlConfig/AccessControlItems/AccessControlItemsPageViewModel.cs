/*
 * Builds the list of items for one access control configuration and keeps an editor view model in
 * step with the selected item. Load stores the configuration, resets tracked changes and runs the
 * reload command. That command fetches door, partition, zone and output configurations and
 * rebuilds ItemsTable with one group row per type, followed by that type's matching resources.
 * Selecting a row, or a Saved or Cancelled event from the current editor, sets EditorViewModel
 * from GetEditorModel and refreshes command state. Item and its nested GroupItem and
 * SecurityConfigItem are the rows, and ParentId links each resource row to its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems.Editors;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    using DoorConfig = CentralServer.DoorConfig;
    using SecurityOutputConfig = CentralServer.SecurityOutputConfig;
    using SecurityZoneConfig = CentralServer.SecurityZoneConfig;
    using SecurityPartitionConfig = CentralServer.SecurityPartitionConfig;

    public partial class AccessControlItemsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Set by Load. The reload filters fetched resources by its Id, and its IsNew state gates
        /// the reload command, so Load must run first.
        /// </summary>
        private CentralServer.AccessControlConfig _accessControl;
        private object _editorViewModel;
        /// <summary>
        /// True while a reload is in flight, which disables the reload command so fetches do not
        /// overlap.
        /// </summary>
        private bool _isBusy;

        [TrackChanges(DefaultValue = false), UsedImplicitly]
        private bool _isListChanged;

        public AccessControlItemsPageViewModel()
        {
            ReloadConfigurationCommand = new HardCommand(ExecuteReloadConfigurationCommand, CanExecuteReloadConfigurationCommand);

            ItemsTable.CurrentChanged += ItemsTable_CurrentChanged;
        }

        public ItemsTable ItemsTable { get; } = new ItemsTable();

        [NotifyPropertyChanged(false)]
        public object EditorViewModel
        {
            get => _editorViewModel;
            private set
            {
                // Assigning the same editor again returns early, so its handlers are not detached
                // and attached twice.
                if (_editorViewModel == value)
                    return;

                // Handlers move from the old editor to the new one, so only the editor on display
                // raises Saved or Cancelled here. A value that is not an IItemEditorViewModel gets
                // no handlers.
                if (_editorViewModel is IItemEditorViewModel editorViewModel)
                {
                    editorViewModel.Saved -= ItemEditorViewModel_Saved;
                    editorViewModel.Cancelled -= ItemEditorViewModel_Cancelled;
                }

                _editorViewModel = value;

                if (_editorViewModel is IItemEditorViewModel newEditorViewModel)
                {
                    newEditorViewModel.Saved += ItemEditorViewModel_Saved;
                    newEditorViewModel.Cancelled += ItemEditorViewModel_Cancelled;
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsDataLoaded { get; private set; }

        public ICommand ReloadConfigurationCommand { get; }

        [NotifyPropertyChanged(false)]
        public string Warning { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _accessControl = (CentralServer.AccessControlConfig)resource;

            ResetChanges();
            Update();

            // Set before the fetch starts, so it does not wait for the reload to finish.
            IsDataLoaded = true;

            //Load our data
            ReloadConfigurationCommand.Execute(null);
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var accessControl = (CentralServer.AccessControlConfig)resource;

        }

        /// <summary>
        /// Exceptions are caught here because the method is async void. A failure keeps the current
        /// items and puts the exception message in Warning, while success clears Warning. The
        /// finally block clears the busy flag and calls UpdateState so the refresh command's
        /// enabled state is checked again.
        /// </summary>
        private async void ExecuteReloadConfigurationCommand()
        {
            _isBusy = true;
            try
            {
                var response = await Globals.CurrentSession.DataReader.GetDataAsync(new[]
                {
                    CSObjectTypes.DoorConfig,
                    CSObjectTypes.SecurityPartitionConfig,
                    CSObjectTypes.SecurityZoneConfig,
                    CSObjectTypes.SecurityOutputConfig
                });
                // Only resources whose AccessControlId equals this configuration's Id are kept.
                RecreateItems(response, _accessControl.Id);
                Warning = null;
            }
            catch (Exception e)
            {
                Warning = e.Message;
            }
            finally
            {
                _isBusy = false;
                UpdateState();
            }
        }

        private bool CanExecuteReloadConfigurationCommand()
        {
            // Disabled during a reload and for a configuration whose IsNew returns true.
            return !_isBusy && !_accessControl.IsNew();
        }

        private object GetEditorModel(Item item)
        {
            return null;
        }

        private void ItemEditorViewModel_Cancelled(object sender, EventArgs e)
        {
            var editorModel = GetEditorModel(ItemsTable.Current);

            EditorViewModel = editorModel;

            UpdateState();
        }

        private void ItemEditorViewModel_Saved(object sender, EventArgs e)
        {
            var item = ((IItemEditorViewModel)sender).Item;

            // A saved item is added only if it is missing, so it never appears twice. It is then
            // refreshed and made the current row.
            if (!ItemsTable.Items.Contains(item))
                ItemsTable.Items.Add(item);

            item.Update();

            ItemsTable.Current = item;

            UpdateState();
        }

        private void ItemsTable_CurrentChanged(object sender, EventArgs e)
        {
            var editorModel = GetEditorModel(ItemsTable.Current);

            EditorViewModel = editorModel;

            UpdateState();
        }

        /// <summary>
        /// Rebuilds the rows in a fixed order: doors, partitions, zones, outputs. Each type with
        /// matches adds a group row with Id "Group:" plus its object type, then one row per
        /// resource with ParentId set to that group. For example, two matching doors and nothing
        /// else give three rows: the door group, then both doors. Types with no matches add no
        /// group. The collected list replaces ItemsTable.Items in one Reset.
        /// </summary>
        private void RecreateItems(IReadOnlyEntitySet response, int resourceId)
        {
            var items = new List<Item>();
            // Indexes rows by Id so that repeated Ids are skipped.
            var dictionary = new Dictionary<string, Item>();

            var doorConfigs = response.GetReadOnlyEntityMap<DoorConfig>().Values.Where(x => ((__nbf8b515297c73186235a374f)x).AccessControlId == resourceId).ToArray();
            var securityOutputs = response.GetReadOnlyEntityMap<SecurityOutputConfig>().Values.Where(x => ((__nbc9f26b94fede729eccf848e)x).AccessControlId == resourceId).ToArray();
            var securityZones = response.GetReadOnlyEntityMap<SecurityZoneConfig>().Values.Where(x => ((__n8da117bbf4e71ca0d92cd5fd)x).AccessControlId == resourceId).ToArray();
            var securityPartitions = response.GetReadOnlyEntityMap<SecurityPartitionConfig>().Values.Where(x => ((__nfb50ed7f67e6710c659a73a3)x).AccessControlId == resourceId).ToArray();

            if (doorConfigs.Length > 0)
                AddGrouped(doorConfigs);

            if (securityPartitions.Length > 0)
                AddGrouped(securityPartitions);

            if (securityZones.Length > 0)
                AddGrouped(securityZones);

            if (securityOutputs.Length > 0)
                AddGrouped(securityOutputs);

            Csc.Infrastructure.Bindings.Helpers.Reset(ItemsTable.Items, items);
            return;

            void AddGrouped<T>(IList<T> resources) where T : IResource
            {
                var csObjectInfo = ServerModelHelpers.GetCsObjectInfo(typeof(T));

                var id = $"Group:{csObjectInfo.CsObjectType}";
                var parent = id;

                if (!dictionary.TryGetValue(parent, out var parentItem))
                {
                    parentItem = new Item.GroupItem(default(ImageType), csObjectInfo.TableName, id, this);
                    Add(parentItem);
                }

                foreach (var securityConfig in resources)
                {
                    // A resource whose row Id matches one already added, even from another type,
                    // is dropped by Add.
                    var item = new Item.SecurityConfigItem(securityConfig, this){ParentId = parentItem.Id};
                    Add(item);
                }
            }

            bool Add(Item item)
            {
                // Returns false without adding when the Id is already present, so the first row
                // with that Id is kept.
                if (dictionary.ContainsKey(item.Id))
                    return false;

                items.Add(item);
                dictionary[item.Id] = item;

                return true;
            }
        }
    }

    /// <summary>
    /// A row of the items grid. Id identifies it, and ParentId, when set, holds the Id of its group
    /// row.
    /// </summary>
    public class Item : ValidatableGridItem
    {
        public Item() : base(null)
        {
        }

        public string Id { get; set; }

        public ImageType ImageType { get; set; }

        public string ParentId { get; set; }

        [NotifyPropertyChanged(false)]
        public string HtmlDisplayName { get; set; }

        [NotifyPropertyChanged(false)]
        public string HtmlInfo { get; set; }

        public class GroupItem : Item
        {
            private readonly AccessControlItemsPageViewModel _context;

            public GroupItem(ImageType imageType, string title, string id, AccessControlItemsPageViewModel context)
            {
                _context = context;

                ImageType = imageType;
                Id = id;
                // The display text joins an image tag for the type's image with the HTML-escaped
                // title, so markup characters in the table name show literally.
                HtmlDisplayName = Shell.Helpers.CsObjectHelpers.CombineImageTitle(DxHtmlTools.CreateImageTag(ImageType), DxHtmlTools.EscapeHtmlTags(title));
            }
        }

        public class SecurityConfigItem : Item
        {
            private readonly AccessControlItemsPageViewModel _context;

            public SecurityConfigItem(IResource resource, AccessControlItemsPageViewModel context)
            {
                Resource = resource;
                ImageType = resource.GetImageType();
                // The "Resource:" prefix keeps these Ids apart from group Ids, which start with
                // "Group:".
                Id = $"Resource:{resource.Id}";
                HtmlDisplayName = Shell.Helpers.CsObjectHelpers.GetDisplayString(resource);

                _context = context;
            }

            public IResource Resource { get; private set; }
        }
    }
}

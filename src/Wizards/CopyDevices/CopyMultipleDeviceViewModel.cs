/*
 * Backs a dialog that copies devices together with their channels and attached binary data. The
 * constructor loads every device, channel and binary data item from the parameters' data cache
 * into a private cache. Devices found in that cache become editable grid rows, each pairing a
 * clone with its source. AddDevices then adds numbered copies to LocalSet and the grids, and
 * RemoveDevices takes rows out again; title validation counts matches across PersistedSet and
 * LocalSet, so those sets must stay in step with the grid lists. The OK command validates both
 * grids, refreshes the cache, and if everything passes sends one update request to the local
 * database before closing.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.CopyDevices.Grids;
using Csc.Views.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ValidationHelpers = Csc.Infrastructure.Validation.ValidationHelpers;
using UpdateRequest = CentralServer.UpdateRequest;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    public class CopyMultipleDeviceViewModel : DialogViewModel, IResourceContextProvider
    {
        /// <summary>
        /// Full Device, DeviceChannel and BinaryData entities that serve as clone sources. It is
        /// filled in the constructor, by AddDevices when a source is missing, and by UpdateCache
        /// before saving.
        /// </summary>
        private readonly EntitySet _localCache;
        /// <summary>
        /// Items from the parameters whose ids exist in the data cache; title uniqueness is checked
        /// against this set together with LocalSet.
        /// </summary>
        public readonly EntitySet PersistedSet;
        /// <summary>
        /// Devices and channels created by AddDevices; RemoveDevices deletes entries from it so
        /// removed titles can be reused.
        /// </summary>
        public readonly EntitySet LocalSet;

        /// <summary>
        /// Any change to this list or to the device list raises UpdateState through the ListChanged
        /// handlers attached in the constructor.
        /// </summary>
        private readonly BindingList<ChannelsGridItem> _channelGridItems;

        private readonly Validator<ChannelsGridItem> _channelGridItemValidator;
        private readonly BindingList<DevicesGridItem> _deviceGridItems;
        private readonly Validator<DevicesGridItem> _deviceGridItemValidator;
        /// <summary>
        /// Keyed by grid type; ExecuteOkCommand walks it to validate every grid and find the first
        /// invalid one.
        /// </summary>
        private readonly Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> _gridViewModelMap;
        /// <summary>
        /// Counts how many entities in the given sets carry a given property value; used for both
        /// the uniqueness rules and numbering new copies.
        /// </summary>
        private readonly ResourceUniqueStringsManager _resourceUniqueStringsManager;

        private readonly Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> _viewModelMap;

        private object _activeGridViewModel;
        private MultipleDeviceGridViewType _activeGridViewType;
        private MultipleDevicesPageViewModel _activePageViewModel;
        private MultipleDeviceViewType _activeViewType;
        /// <summary>
        /// Set by UpdateCache; when the last fetch returned nothing, ExecuteOkCommand stops without
        /// saving.
        /// </summary>
        private bool _cacheUpdated;

        /// <summary>
        /// Builds its parameters from the current session and uses a new strings manager.
        /// </summary>
        public CopyMultipleDeviceViewModel()
            : this(CopyMultipleDeviceParams.FromSession(), new ResourceUniqueStringsManager())
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="CopyMultipleDeviceViewModel" /> class.
        /// </summary>
        /// <param name="multipleDeviceParams">The multiple device parameters.</param>
        /// <param name="resourceUniqueStringsManager">The resource unique strings manager.</param>
        public CopyMultipleDeviceViewModel(CopyMultipleDeviceParams multipleDeviceParams,
            ResourceUniqueStringsManager resourceUniqueStringsManager)
        {
            _resourceUniqueStringsManager = resourceUniqueStringsManager;

            _deviceGridItemValidator = new Validator<DevicesGridItem>();
            // Device rows are checked for a non-blank name, a unique name, and, for network
            // devices only, a non-blank host that parses as a host name or IP address.
            _deviceGridItemValidator.AddRule(x => !string.IsNullOrWhiteSpace(x.DeviceName),
                x => Resources.DevicesGridViewModel_TitleField_EmptyError);

            // Passes only when the name occurs exactly once across PersistedSet and LocalSet; a
            // count of 0 or 2 both fail.
            _deviceGridItemValidator.AddRule(x => IsDeviceTitleUnique(x),
           x => Resources.DevicesGridViewModel_TitleField_Duplicated_Error);

            //DeviceHostValidator Valitor
            _deviceGridItemValidator.AddRule(x => !x.IsNetworkDevice || !string.IsNullOrWhiteSpace(x.Host),
                x => Resources.DevicesGridViewModel_HostField_EmptyError);
            // Non-network devices skip this rule entirely; network devices pass with either a
            // valid host name or a valid IP address.
            _deviceGridItemValidator.AddRule(
                x =>
                    !x.IsNetworkDevice || ValidationHelpers.IsValidHostName(x.Host) ||
                    ValidationHelpers.IsValidIpAddress(x.Host),
                x => Resources.DevicesGridViewModel_HostField_NotValidError);

            _channelGridItemValidator = new Validator<ChannelsGridItem>();
            _channelGridItemValidator.AddRule(x => !string.IsNullOrWhiteSpace(x.DeviceChannel.Title),
                x => Resources.ChannelsGridViewModel_TitleField_Error);
            // The same exactly-one count applies to channel titles as to device names.
            _channelGridItemValidator.AddRule(x => IsChannelTitleUnique(x),
           x => Resources.ChannelsGridViewModel_TitleField_Duplicated_Error);

            // The cache starts with every Device, DeviceChannel and BinaryData in the parameters'
            // data cache, not only the ones being copied.
            _localCache = new EntitySet();
            _localCache.AddOrUpdateItems(multipleDeviceParams.DataCache.GetEntityMap<Device>().Values);
            _localCache.AddOrUpdateItems(multipleDeviceParams.DataCache.GetEntityMap<DeviceChannel>().Values);
            _localCache.AddOrUpdateItems(multipleDeviceParams.DataCache.GetEntityMap<BinaryData>().Values);
            PersistedSet = new EntitySet();
            LocalSet = new EntitySet();
            var persistedDeviceMap = multipleDeviceParams.DataCache.GetEntityMap<Device>();
            var persistedChannelAxisMap = multipleDeviceParams.DataCache.GetEntityMap<DeviceChannel>();
            // These LINQ queries are deferred, so each enumeration below filters the parameter
            // devices again against the data cache maps. Devices absent from the cache get no grid
            // row.
            var persistedDevices = multipleDeviceParams.Devices.Where(x => persistedDeviceMap.ContainsKey(x.Device.Id));
            var persistedChannels =
                multipleDeviceParams.Devices.SelectMany(x => x.Channels.Where(y => persistedChannelAxisMap.ContainsKey(y.Id)));
            // Serializable model items are taken from every passed device, without the cache
            // filter applied to devices and channels.
            var persistedSerializableModelItems = multipleDeviceParams.Devices.SelectMany(x => x.SerializableModelItems);

            PersistedSet.AddOrUpdateItems(persistedDevices);
            PersistedSet.AddOrUpdateItems(persistedChannels);
            PersistedSet.AddOrUpdateItems(persistedSerializableModelItems);

            // Each row edits a clone, while the original stays as Source for binary data lookup
            // and refetching.
            var tmpDeviceGridItems = persistedDevices.Select(device => new DevicesGridItem(_deviceGridItemValidator, device.Device.CloneEx(), device.Device));
            _deviceGridItems = new BindingList<DevicesGridItem>(tmpDeviceGridItems.ToList());

            // Groups channels by ParentId so each device row can find its own channels.
            var channelsLookup = persistedChannels.ToLookup(x => x.ParentId);

            _channelGridItems = new BindingList<ChannelsGridItem>();
            // Channel rows are created in device order; a channel whose parent is not a persisted
            // device row gets no row.
            foreach (var devicesGridItem in _deviceGridItems)
            foreach (var channel in channelsLookup[devicesGridItem.Source.Id])
            {
                    _channelGridItems.Add(new ChannelsGridItem(_channelGridItemValidator, channel.CloneEx(), channel, devicesGridItem));
            }

            // The initializer also assigns the DevicesGridViewModel and ChannelsGridViewModel
            // properties, so the map and the properties refer to the same instances.
            _gridViewModelMap = new Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel>
            {
                [MultipleDeviceGridViewType.Devices] =
                    DevicesGridViewModel =
                        new DevicesGridViewModel(this),
                [MultipleDeviceGridViewType.Channels] =
                    ChannelsGridViewModel =
                        new ChannelsGridViewModel(this)               
            };

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // Handlers are attached only after the initial rows are added, so construction does
            // not trigger UpdateState.
            _deviceGridItems.ListChanged += _devices_ListChanged;
            _channelGridItems.ListChanged += _channels_ListChanged;

            // Set up all the pane information
            var channelConfigViewModel = new MultipleDevicesGridPageViewModel(MultipleDeviceGridViewType.Channels)
            {
                Title = Resources.ViewType_Channels,
            };

            var devicesConfigViewModel = new MultipleDevicesGridPageViewModel(MultipleDeviceGridViewType.Devices, true)
            {
                Title = Resources.ViewType_Devices,
            };

            // Determine initial view
            _viewModelMap = new Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel>
            {
                {MultipleDeviceViewType.Channels, channelConfigViewModel},
                {MultipleDeviceViewType.Devices, devicesConfigViewModel}
            };

            // The initial page is the first one flagged IsDefault, and its grid type selects the
            // initial grid view model from the map.
            var defaultViewModelPair = _viewModelMap.FirstOrDefault(x => x.Value.IsDefault);
            _activeViewType = defaultViewModelPair.Key;
            _activePageViewModel = defaultViewModelPair.Value;
            _activeGridViewType = _activePageViewModel.MultipleDeviceGridViewType;
            _activeGridViewModel = _gridViewModelMap[_activeGridViewType];
        }

        [UsedImplicitly]
        public MultipleDeviceViewType ActiveViewType
        {
            get { return _activeViewType; }
            // Switching pages relies on ActiveViewChanged subscribers filling ViewModel on the
            // event args. The grid view is swapped and refreshed only when the new page uses a
            // different grid type.
            set
            {
                if (value == _activeViewType)
                    return;

                _activeViewType = value;
                OnPropertyChanged("ActiveViewType");

                var viewChangedEventArgs = new ViewChangedEventArgs<MultipleDeviceViewType>
                {
                    ViewType = _activeViewType
                };
                OnActiveViewChanged(viewChangedEventArgs);
                // The subscriber-supplied view model is cast, so a handler must provide a
                // MultipleDevicesPageViewModel here.
                _activePageViewModel = (MultipleDevicesPageViewModel) viewChangedEventArgs.ViewModel;

                if (_activePageViewModel.MultipleDeviceGridViewType == _activeGridViewType)
                    return;

                _activeGridViewType = _activePageViewModel.MultipleDeviceGridViewType;
                var gridViewChangedEventArgs = new ViewChangedEventArgs<MultipleDeviceGridViewType>
                {
                    ViewType = _activeGridViewType
                };
                OnActiveGridViewChanged(gridViewChangedEventArgs);
                // As with the page, the grid view model comes from the ActiveGridViewChanged
                // subscriber and is then refreshed.
                _activeGridViewModel = gridViewChangedEventArgs.ViewModel;
                ((IValidatableGridViewModel) _activeGridViewModel).Refresh();
            }
        }

        public ICommand CancelCommand { get; private set; }

        public BindingList<ChannelsGridItem> ChannelGridItems
        {
            get { return _channelGridItems; }
        }

        /// <summary>
        /// Gets or sets the channels grid view model.
        /// </summary>
        /// <value>The channels grid view model.</value>
        public ChannelsGridViewModel ChannelsGridViewModel { get; set; }

        public BindingList<DevicesGridItem> DeviceGridItems
        {
            get { return _deviceGridItems; }
        }

        /// <summary>
        /// Gets or sets the devices grid view model.
        /// </summary>
        /// <value>The devices grid view model.</value>
        public DevicesGridViewModel DevicesGridViewModel { get; set; }


        /// <summary>
        ///     Gets a map of the grid view models.
        /// </summary>
        /// <value>The grid view models.</value>
        public Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> GridViewModelMap
        {
            get { return _gridViewModelMap; }
        }

        public ICommand OkCommand { get; private set; }

        public Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> ViewModelMap
        {
            get { return _viewModelMap; }
        }

        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        /// <value>The context.</value>
        public ResourceContext Context { get; set; }

        /// <summary>
        /// Occurs when [active grid view changed].
        /// </summary>
        public event EventHandler<ViewChangedEventArgs<MultipleDeviceGridViewType>> ActiveGridViewChanged;

        /// <summary>
        /// Occurs when [active view changed].
        /// </summary>
        public event EventHandler<ViewChangedEventArgs<MultipleDeviceViewType>> ActiveViewChanged;

        /// <summary>
        /// Creates amount copies of source, each with its channels, adding them to LocalSet and
        /// both grids. If the source is not cached, it is fetched first; a null fetch result or a
        /// missing device ends the call without adding anything.
        /// </summary>
        public void AddDevices(Device source, int amount)
        {
            Device sourceDevice;
            if (!_localCache.TryGetItem(source.Id, out sourceDevice))
            {
                // Channels of the source are taken from PersistedSet, and their cached copies are
                // added to the request so they come back with the device.
                var channelDeviceLookup = PersistedSet.GetEntityMap<DeviceChannel>()
                    .ToLookup(x => x.Value.ParentId, x => x.Value);
                var request = new ObjectRequestEx
                {
                    Resources = {source},
                    ObjectTypes = {CSObjectTypes.Device, CSObjectTypes.DeviceChannel}
                };

                foreach (var persistedChannel in channelDeviceLookup[source.Id])
                    request.Resources.Add(
                        Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(persistedChannel.Id));

                var dataResult = Globals.CurrentSession.DataManager.GetObjects(request);
                if (dataResult == null) return;

                sourceDevice = dataResult.GetCsObjects<Device>().FirstOrDefault(x => x.Id == source.Id);
                if (sourceDevice == null) return;

                // Fetched devices, channels and binary data are cached, so a later call for the
                // same source skips the fetch.
                _localCache.AddOrUpdateItem(sourceDevice);
                foreach (var channel in dataResult.GetCsObjects<DeviceChannel>())
                    _localCache.AddOrUpdateItem(channel);

                foreach (var binaryData in dataResult.GetCsObjects<BinaryData>())
                    _localCache.AddOrUpdateItem(binaryData);
            }

            // Events are suspended while rows are added, so UpdateState does not run once for
            // every added row.
            using (_channelGridItems.SuspendListChangedEvents())
            using (_deviceGridItems.SuspendListChangedEvents())
            {
                var channelDeviceLookup =
                    _localCache.GetEntityMap<DeviceChannel>().ToLookup(x => x.Value.ParentId, x => x.Value);

                // The copy number starts at 1 for each call and only grows on a title clash, so
                // later copies continue from the last number used. Example: with copy numbers 1
                // and 2 already taken, the first copy ends at 3; the second starts at 3, finds it
                // now in LocalSet and moves to 4.
                var lastCopyID = 1;
                for (var co = 0; co < amount; co++)
                {
                    var device = sourceDevice.CloneEx();
                    device.Title = CsObjectHelpers.ComposeDeviceTitle(source.Title, lastCopyID);
                    // Every copy gets a fresh id from the session generator, so copies never share
                    // ids with the source.
                    device.Id = Globals.CurrentSession.IdGenerator.GetNextId();

                    // Add number to the resource name to make it unique
                    while (_resourceUniqueStringsManager.ValueCount<Device>(new[] { LocalSet, PersistedSet }, "Title",
                        device.Title) != 0)
                    {
                        lastCopyID++;
                        device.Title = CsObjectHelpers.ComposeDeviceTitle(source.Title, lastCopyID);
                    }

                    // Adding the device to LocalSet before the next iteration makes its title
                    // count in the next uniqueness check.
                    LocalSet.AddItem(device);
                    var newDevicesGridItem = new DevicesGridItem(_deviceGridItemValidator, device, sourceDevice);
                    _deviceGridItems.Add(newDevicesGridItem);

                    // Channels come from the private cache by the source's id; isMultiChannel
                    // tells the title composer whether the device has more than one channel.
                    var sourceDeviceChannels = channelDeviceLookup[sourceDevice.Id].ToArray();
                    var isMultiChannel = sourceDeviceChannels.Length > 1;

                    // One-based channel index passed to the channel title composer.
                    var currentChanelCopy = 0;
                    foreach (var channel in sourceDeviceChannels)
                    {
                        currentChanelCopy++;
                        var newChannel = channel.CloneEx();
                        // Each channel copy gets a new id, is reparented to the new device and
                        // receives a new SourceGuid.
                        newChannel.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                        newChannel.ParentId = device.Id;
                        newChannel.SourceGuid = Guid.NewGuid();
                        newChannel.Title = CsObjectHelpers.ComposeDeviceChannelTitle(source.Title, device.Title, currentChanelCopy, isMultiChannel);
                        LocalSet.AddItem(newChannel);
                        _channelGridItems.Add(new ChannelsGridItem(_channelGridItemValidator, newChannel, channel,
                            newDevicesGridItem));
                    }
                }
            }
        }

        /// <summary>
        /// Removes the given device rows, their channel rows and their LocalSet entries. Events are
        /// suspended on the grid view models' item lists for the duration.
        /// </summary>
        public void RemoveDevices(IList<DevicesGridItem> devices)
        {
            using (ChannelsGridViewModel.Items.SuspendListChangedEvents())
            using (DevicesGridViewModel.Items.SuspendListChangedEvents())
            {
                for (var i = 0; i < devices.Count; i++)
                {
                    var device = devices[i];
                    // ToList takes a snapshot, so _channelGridItems can be changed while looping.
                    foreach (
                        var modelChildDeviceChannelGridItem in
                            _channelGridItems.Where(x => x.DevicesGridItem == device).ToList())
                    {
                        // Channel rows are removed before their device row.
                        LocalSet.RemoveItem<DeviceChannel>(modelChildDeviceChannelGridItem.DeviceChannel.Id);
                        _channelGridItems.Remove(modelChildDeviceChannelGridItem);
                    }

                    LocalSet.RemoveItem<Device>(device.Device.Id);
                    _deviceGridItems.Remove(device);
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="ActiveGridViewChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="ViewChangedEventArgs{MultipleDeviceGridViewType}" /> instance containing the event data.</param>
        protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<MultipleDeviceGridViewType> e)
        {
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call.
            var handler = ActiveGridViewChanged;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Raises the <see cref="ActiveViewChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="ViewChangedEventArgs{MultipleDeviceViewType}" /> instance containing the event data.</param>
        protected virtual void OnActiveViewChanged(ViewChangedEventArgs<MultipleDeviceViewType> e)
        {
            var handler = ActiveViewChanged;
            handler?.Invoke(this, e);
        }

        private void _channels_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateState();
        }

        private void _devices_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateState();
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// OK stays disabled while the device grid is empty.
        /// </summary>
        private bool CanExecuteOkCommand()
        {
            return _deviceGridItems.Count > 0;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Validation runs on every grid first, then state and cache are refreshed. The first
        /// invalid grid switches the dialog to its page and shows the error, and saving stops
        /// there.
        /// </summary>
        private void ExecuteOkCommand()
        {
            foreach (var pair in GridViewModelMap)
            {
                pair.Value.Validate();
            }
            UpdateState();

            UpdateCache();

            foreach (var model in GridViewModelMap)
            {
                if (!model.Value.IsValid)
                {
                    var viewModels =
                        ViewModelMap.Values.Where(x => x.MultipleDeviceGridViewType == model.Key)
                            .ToArray();
                    // Prefers the default page that shows the invalid grid type, otherwise the
                    // first such page.
                    var viewModel = viewModels.FirstOrDefault(x => x.IsDefault) ?? viewModels.First();
                    var viewModelPair = ViewModelMap.First(x => x.Value == viewModel);
                    ActiveViewType = viewModelPair.Key;
                    ((IValidatableGridViewModel) _activeGridViewModel).ActivateError();
                    return;
                }
            }

            // Nothing is saved when the cache refresh in UpdateCache returned no data.
            if (!_cacheUpdated)
            {
                return;
            }

            // Binary data is grouped by the resource it belongs to, so each row's source can find
            // its attachments.
            var localBinarydata = _localCache.GetEntityMap<BinaryData>()
                .ToLookup(x => x.Value.ResourceId, x => x.Value);

            var request = new UpdateRequest();

            foreach (var device in DeviceGridItems)
            {
                // Every saved device and channel is placed in the session's default folder.
                device.Device.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                request.UpdateRequestObjects.Add(device.Device.ToUpdateRequestObject());

                // Each binary data item of the source is cloned with a new id and attached to the
                // row's device.
                foreach (var data in localBinarydata[device.Source.Id].ToList())
                {
                    var clone = data.CloneEx();
                    clone.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                    clone.ResourceId = device.Device.Id;
                    request.UpdateRequestObjects.Add(clone.ToUpdateRequestObject());
                }
            }
            
            foreach (var channel in ChannelGridItems)
            {
                channel.DeviceChannel.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                request.UpdateRequestObjects.Add(channel.DeviceChannel.ToUpdateRequestObject());

                // Duplicate binary data for the channel
                foreach (var data in localBinarydata[channel.Source.Id].ToList())
                {
                    var clone = data.CloneEx();
                    clone.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                    clone.ResourceId = channel.DeviceChannel.Id;
                    request.UpdateRequestObjects.Add(clone.ToUpdateRequestObject());
                }
            }            

            // A null result or a non-zero error code keeps the dialog open; only success closes it
            // with true.
            var copyResult = Garvanex.Shell.Views.Common.Utils.UpdateObjects(request, DatabaseType.Local);
            if (copyResult == null || copyResult.ErrorCode != 0)
            {
                return;
            }

            Close(true);
        }

        /// <summary>
        /// Refetches the sources of all current rows and merges the results into the private cache.
        /// </summary>
        private void UpdateCache()
        {
            var request = new ObjectRequestEx
            {
                ObjectTypes = { CSObjectTypes.Device, CSObjectTypes.DeviceChannel }
            };

            foreach (var device in DeviceGridItems)
            {
                request.Resources.Add(device.Source);
            }

            foreach (var channel in ChannelGridItems)
            {
                request.Resources.Add(channel.Source);
            }

            var dataResult = Globals.CurrentSession.DataManager.GetObjects(request);

            // If the fetch returns nothing, the cache is left as it is and the dialog stays open.
            _cacheUpdated = dataResult != null;
            if (dataResult == null) return;
            foreach (var device in dataResult.GetCsObjects<Device>())
            {
                _localCache.AddOrUpdateItem(device);
            }
            foreach (var channel in dataResult.GetCsObjects<DeviceChannel>())
            {
                _localCache.AddOrUpdateItem(channel);
            }
            foreach (var item in dataResult.GetCsObjects<BinaryData>())
            {
                // When an incoming binary item has a new id, a cached item with the same
                // ResourceId and Name is dropped first. This leaves one entry per resource and
                // name.
                if (!_localCache.ContainsItem<BinaryData>(item.Id))
                {
                    var existingItem =
                        _localCache.GetEntityMap<BinaryData>().Values.FirstOrDefault(
                            x => x.ResourceId == item.ResourceId && x.Name == item.Name);
                    if (existingItem != null)
                    {
                        _localCache.RemoveItem(existingItem);
                    }
                }

                _localCache.AddOrUpdateItem(item);
            }
        }

        /// <summary>
        /// Checks the row's DeviceName with the exactly-one count across PersistedSet and LocalSet.
        /// </summary>
        private bool IsDeviceTitleUnique(DevicesGridItem x)
        {
            return _resourceUniqueStringsManager.ValueCount<Device>(new[] { PersistedSet, LocalSet }, "Title", x.DeviceName) == 1;
        }

        /// <summary>
        /// Checks the row's ChannelName the same way, counting DeviceChannel titles.
        /// </summary>
        private bool IsChannelTitleUnique(ChannelsGridItem x)
        {
            return _resourceUniqueStringsManager.ValueCount<DeviceChannel>(new[] { PersistedSet, LocalSet }, "Title", x.ChannelName) == 1;
        }
    }
}

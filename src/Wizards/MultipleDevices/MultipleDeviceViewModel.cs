/*
 * Lets the user enter several devices and their channels in one dialog, and saves them together.
 * Devices and channels sit in two UI binding lists, each linked to an entity map in a local entity
 * set, and any change to either list re-runs UpdateState. Setting ActiveViewType raises
 * ActiveViewChanged so a handler can supply the page view model; when that page uses a different
 * grid, ActiveGridViewChanged supplies the grid view model, which is then refreshed. OK validates
 * every grid in GridViewModelMap and moves to a page showing an invalid grid, or else fills in
 * defaults and sends all devices and channels in one update request before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using static Csc.Infrastructure.Utililities.CollectionHelpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
    public partial class MultipleDeviceViewModel : DialogViewModel
    {
        public EntitySet PersistedSet;
        /// <summary>
        /// Holds entity maps for Device and DeviceChannel only, which the binding lists are linked
        /// to in the constructor.
        /// </summary>
        public readonly EntitySet LocalSet;
        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        /// <summary>
        /// Keyed by page view type; ExecuteOkCommand searches its values to find a page that shows
        /// an invalid grid.
        /// </summary>
        public Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> ViewModelMap { get { return _viewModelMap; } }
        public Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> GridViewModelMap { get { return _gridViewModelMap; } }
        public ResourceUniqueStringsManager ResourceUniqueStringsManager = new ResourceUniqueStringsManager
        {
            ResourceTitleUniquenssStrategy = new DefaultNameStrategy()
        };

        /// <summary>
        /// Kept as object and cast to IValidatableGridViewModel wherever it is used.
        /// </summary>
        private object _activeGridViewModel;
        private MultipleDeviceGridViewType _activeGridViewType;

        private MultipleDevicesPageViewModel _activePageViewModel;
        private MultipleDeviceViewType _activeViewType;

        private readonly UiBindingList<DeviceChannel> _channels = new UiBindingList<DeviceChannel>();
        private readonly UiBindingList<Device> _devices = new UiBindingList<Device>();
        private readonly Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> _gridViewModelMap = new Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel>();
        private readonly Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> _viewModelMap = new Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel>();

        public MultipleDeviceViewModel()
        {
            Caption = Resources.MultipleDeviceViewModel_Caption;
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            RefreshPersistedData();
            // Built after RefreshPersistedData, so the persisted and local sets are set up
            // separately.
            LocalSet = ServerDataExtensions.CreateEntitySet(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel }, false);
            // Each entity map in the local set gets its indices created before any list is linked
            // to it.
            foreach (var val in LocalSet.Values)
            {
                val.CreateIndices();
            }
            // The synchronization managers are created only for their effect of linking each list
            // to its map; no reference to them is kept here.
            new BindingListToMapSynchronoizationManager<Device, Device>(_devices, LocalSet.GetEntityMap<Device>(), x => x);
            new BindingListToMapSynchronoizationManager<DeviceChannel, DeviceChannel>(_channels, LocalSet.GetEntityMap<DeviceChannel>(), x => x);
            // Subscribed after the lists are linked, so from here on every add or remove in either
            // list triggers UpdateState.
            _devices.ListChanged += _devices_ListChanged;
            _channels.ListChanged += _channels_ListChanged;
        }

        [UsedImplicitly]
        public MultipleDeviceViewType ActiveViewType
        {
            get { return _activeViewType; }
            set
            {
                // Setting the same view type again returns at once, so no events are raised and
                // the grid is not refreshed.
                if (value == _activeViewType)
                {
                    return;
                }

                _activeViewType = value;

                OnPropertyChanged("ActiveViewType");
                var args = new ViewChangedEventArgs<MultipleDeviceViewType>
                {
                    ViewType = _activeViewType
                };
                // A handler of ActiveViewChanged is expected to put the page view model into
                // args.ViewModel, which is read back right after the call.
                OnActiveViewChanged(args);
                _activePageViewModel = (MultipleDevicesPageViewModel)args.ViewModel;

                // Pages that share a grid type keep the current grid view model, and that grid is
                // not refreshed when switching between them.
                if (_activePageViewModel.MultipleDeviceGridViewType == _activeGridViewType)
                {
                    return;
                }

                _activeGridViewType = _activePageViewModel.MultipleDeviceGridViewType;
                var args2 = new ViewChangedEventArgs<MultipleDeviceGridViewType>
                {
                    ViewType = _activeGridViewType
                };
                OnActiveGridViewChanged(args2);
                _activeGridViewModel = args2.ViewModel;
                ((IValidatableGridViewModel)_activeGridViewModel).Refresh();
            }
        }

        public BindingList<Device> Devices { get { return _devices; } }

        public BindingList<DeviceChannel> Channels { get { return _channels; } }


        public DevicesGridViewModel DevicesGridViewModel { get; set; }
        public ChannelsGridViewModel ChannelsGridViewModel { get; set; }

        public void AddDevice(Device device)
        {
            _devices.Add(device);
        }

        public void AddChannel(DeviceChannel channel)
        {
            _channels.Add(channel);
        }

        public void RemoveChannels(IList<DeviceChannel> channels)
        {
            // Removals run inside a scope that suspends the channel list's change events.
            using (_channels.SuspendListChangedEvents())
            {
                foreach (var val in channels)
                {
                    _channels.Remove(val);
                }
            }
        }

        public void RemoveDevices(IList<Device> devices)
        {
            // Four suspension scopes are nested, and the one in RemoveChannels nests inside them.
            // Channels go first, then their devices.
            using (ChannelsGridViewModel.Items.SuspendListChangedEvents())
            using (DevicesGridViewModel.Items.SuspendListChangedEvents())
            using (_channels.SuspendListChangedEvents())
            using (_devices.SuspendListChangedEvents())
            {
                // For example, removing the device with Id 5 also removes every channel whose
                // ParentId is 5. ToList takes a snapshot, so the list is not changed while it is
                // being enumerated.
                var list = _channels.Where(c => devices.Any(d => d.Id == c.ParentId)).ToList();
                RemoveChannels(list);

                foreach (var val in devices)
                {
                    _devices.Remove(val);
                }
            }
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

        private void ExecuteCancelCommand()
        {
            // Closes with a false result and saves nothing.
            Close(false);
        }

        private bool CanExecuteOkCommand()
        {
            // OK stays disabled while there are no devices, even if channels exist.
            return _devices.Count > 0;
        }

        private void ExecuteOkCommand()
        {
            // All grids are validated before any IsValid is read, and UpdateState then refreshes
            // command state from the new results.
            foreach (var val in GridViewModelMap)
            {
                val.Value.Validate();
            }
            UpdateState();

            foreach (var model in GridViewModelMap)
            {
                if (!model.Value.IsValid)
                {
                    // All pages of this grid are searched; the page flagged IsDefault is preferred,
                    // otherwise the first page of this grid is used.
                    var viewModels = ViewModelMap.Values.Where(x => x.MultipleDeviceGridViewType == model.Key).ToArray();
                    var viewModel = viewModels.FirstOrDefault(x => x.IsDefault) ?? viewModels.First();

                    // Setting ActiveViewType switches both the page and its grid, then the error
                    // is shown in that grid. The method returns without saving anything.
                    ActiveViewType = ViewModelMap.First(x => x.Value == viewModel).Key;
                    ((IValidatableGridViewModel)_activeGridViewModel).ActivateError();
                    return;
                }
            }

            foreach (var val in _devices)
            {
                // Configuration is cleared, then rebuilt from the model's default only when the
                // model is found in the configuration cache; otherwise it stays null.
                val.Configuration = null;

                var deviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Configuration).GetValueOrDefault(val.ModelId);
                if (deviceModel != null)
                {
                    CsObjectHelpers.UpdateDeviceConfigurationJsonDefault(val, deviceModel);
                }
            }

            var updateRequest = new UpdateRequest();
            foreach (var val in _devices)
            {
                // A FolderId of 0 counts as unset and is replaced with the session's default
                // folder. This also changes the device object itself, not only the request.
                if (val.FolderId == 0)
                {
                    val.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                }
                updateRequest.UpdateRequestObjects.Add(val.ToUpdateRequestObject());
            }
            foreach (var val in _channels)
            {
                if (val.FolderId == 0)
                {
                    val.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                }
                updateRequest.UpdateRequestObjects.Add(val.ToUpdateRequestObject());
            }
            // Devices and channels are sent in one request to the configuration database.
            var result = Common.Utils.UpdateObjects(updateRequest, DatabaseType.Configuration);
            // A null result or a non-zero ErrorCode leaves the dialog open. Folder and
            // configuration values already set on the objects stay as they are.
            if (result == null || result.ErrorCode != 0)
            {
                return;
            }

            Close(true);
        }

        public event EventHandler<ViewChangedEventArgs<MultipleDeviceViewType>> ActiveViewChanged;

        protected virtual void OnActiveViewChanged(ViewChangedEventArgs<MultipleDeviceViewType> e)
        {
            // The handler is copied to a local first, so the null check and the call use the same
            // delegate.
            var eventHandler = ActiveViewChanged;
            if (eventHandler != null) eventHandler(this, e);
        }


        public event EventHandler<ViewChangedEventArgs<MultipleDeviceGridViewType>> ActiveGridViewChanged;

        protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<MultipleDeviceGridViewType> e)
        {
            var eventHandler = ActiveGridViewChanged;
            if (eventHandler != null) eventHandler(this, e);
        }
    }
}

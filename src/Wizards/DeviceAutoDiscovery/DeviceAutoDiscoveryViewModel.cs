/*
 * Scans the network for devices through a server connection, lists the devices and channels it
 * finds, and saves the user's selection as new devices and channels. Found devices are kept in a
 * binding list, and a channel list is built from each device's Channels; both lists are mirrored
 * into a local entity set. The start-scan command shows a search-parameters dialog, opens a
 * connection, and awaits a task that a nested handler completes from search callbacks posted to
 * the UI context. The OK command validates every registered grid, switches to the page of the
 * first invalid one, confirms recording settings and sends one update request before closing. Page
 * and grid view models come from subscribers of the two view-changed events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using static Garvanex.Controls.UserControls.CscViewHeaderControl;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using static Csc.Infrastructure.Utililities.CollectionHelpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Csc.Views;
using Csc.Views.Grids;
using Device = CentralServer.Device;
using ICommand = Csc.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    public partial class DeviceAutoDiscoveryViewModel : DialogViewModel
    {
        /// <summary>
        /// In-memory set holding just the Device and DeviceChannel maps, which the constructor
        /// keeps mirrored from the found-device and channel lists.
        /// </summary>
        public readonly EntitySet LocalSet;
        public readonly ResourceUniqueStringsManager ResourceUniqueStringsManager = new ResourceUniqueStringsManager { ResourceTitleUniquenssStrategy = new ResourceNamingStrategy() };

        /// <summary>
        /// Built over _devices with each device item's Channels as its source, so it changes when
        /// devices are added or removed.
        /// </summary>
        private readonly UiBindingList<ChannelsGridItem> _channels;
        private readonly UiBindingList<DeviceGridItem> _devices;
        /// <summary>
        /// Grid view models keyed by grid type; ExecuteOkCommand validates every entry here, so a
        /// grid that is not registered is never checked.
        /// </summary>
        private readonly Dictionary<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel> _gridViewModelMap = new Dictionary<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel>();
        private readonly FindDevicesViewModel _findDevicesViewModel;
        /// <summary>
        /// Page view models keyed by page type; ExecuteOkCommand searches it for the page that
        /// shows an invalid grid.
        /// </summary>
        private readonly Dictionary<DeviceAutoDiscoveryViewType, DeviceAutoDiscoveryPageViewModel> _viewModelMap = new Dictionary<DeviceAutoDiscoveryViewType, DeviceAutoDiscoveryPageViewModel>();
        public EntitySet PersistedSet = null;


        /// <summary>
        /// Taken from the ViewModel a grid-changed subscriber supplies; ExecuteOkCommand casts it
        /// to IValidatableGridViewModel to show an error.
        /// </summary>
        private object _activeGridViewModel;
        private DeviceAutoDiscoveryGridViewType _activeGridViewType;
        private DeviceAutoDiscoveryPageViewModel _activePageViewModel;

        private DeviceAutoDiscoveryViewType _activeViewType;
        private string _info;
        /// <summary>
        /// Non-null while a scan call is running; it guards ExecuteStartScanCommand against
        /// re-entry and is the source StopScan cancels.
        /// </summary>
        private CancellationTokenSource _scanCancellationTokenSource;

        public DeviceAutoDiscoveryViewModel()
        {
            Result = new DeviceAutoDiscoveryResult();
            Caption = Resources.DeviceAutoDiscoveryViewModel_Caption;
            _devices = new UiBindingList<DeviceGridItem>();
            _channels = new AggregatedUiBindingList<DeviceGridItem, ChannelsGridItem>(
                _devices,
                x => x.Channels);
            RefreshPersistedData();

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            StartScanCommand = new HardCommand(ExecuteStartScanCommand, CanExecuteStartScanCommand);
            CancelScanCommand = new HardCommand(ExecuteCancelScanCommand, CanExecuteCancelScanCommand);
            _findDevicesViewModel = new FindDevicesViewModel();

            _devices.ListChanged += _devices_ListChanged;
            _channels.ListChanged += _channels_ListChanged;

            // Closing the dialog cancels a running scan.
            Closing += DeviceAutoDiscoveryViewModel_Closing;
            LocalSet = ServerDataExtensions.CreateEntitySet(
                new[]
                    {
                        CSObjectTypes.Device,
                        CSObjectTypes.DeviceChannel
                    },
                false);
            // Indices are created before the synchronization managers below start filling the
            // maps.
            foreach (var entityMap in LocalSet.Values)
            {
                entityMap.CreateIndices();
            }
            // Keeps the Device map in step with _devices through each item's Device; the manager
            // instances are not stored in a field.
            _ = new BindingListToMapSynchronoizationManager<DeviceGridItem, Device>(
                _devices,
                LocalSet.GetEntityMap<Device>(),
                x => x.Device);
            _ = new BindingListToMapSynchronoizationManager<ChannelsGridItem, DeviceChannel>(
                _channels,
                LocalSet.GetEntityMap<DeviceChannel>(),
                x => x.DeviceChannel);
        }

        public CscConnection ActiveConnection { get; private set; }

        [UsedImplicitly]
        public DeviceAutoDiscoveryViewType ActiveViewType
        {
            get => _activeViewType;
            // Raising ActiveViewChanged relies on a subscriber putting the page view model into
            // e.ViewModel; the cast and the grid switch below read it, so without such a
            // subscriber the setter throws. Assigning the current value does nothing.
            set
            {
                if (value == _activeViewType) return;
                _activeViewType = value;
                OnPropertyChanged(nameof(ActiveViewType));
                var e = new ViewChangedEventArgs<DeviceAutoDiscoveryViewType> { ViewType = _activeViewType };
                OnActiveViewChanged(e);
                _activePageViewModel = (DeviceAutoDiscoveryPageViewModel) e.ViewModel;
                // Changing the page also changes the active grid to the type that page shows.
                SetActiveGridViewType(_activePageViewModel.MultipleDeviceGridViewType);
            }
        }

        public Csc.Infrastructure.Bindings.Commands.ICommand CancelCommand { get; private set; }
        public Csc.Infrastructure.Bindings.Commands.ICommand CancelScanCommand { get; private set; }

        public ChannelsGridViewModel ChannelsGridViewModel { get; set; }

        /// <summary>
        /// Typed view of Result, which the constructor sets to a DeviceAutoDiscoveryResult.
        /// </summary>
        public DeviceAutoDiscoveryResult DeviceAutoDiscoveryResult => (DeviceAutoDiscoveryResult) Result;

        /// <summary>
        /// Snapshot of the system-database device cache, taken each time a scan starts.
        /// </summary>
        public IList<Device> Devices { get; set; }

        public BindingList<ChannelsGridItem> FoundChannels => _channels;

        public BindingList<DeviceGridItem> FoundDevices => _devices;
        public FoundDevicesGridViewModel FoundDevicesGridViewModel { get; set; }

        public Dictionary<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel> GridViewModelMap => _gridViewModelMap;

        public string Info
        {
            get => _info;
            private set => SetProperty(ref _info, value, nameof(Info));
        }

        [NotifyPropertyChanged(false)]
        public bool IsSearching { get; private set; }

        public Csc.Infrastructure.Bindings.Commands.ICommand OkCommand { get; private set; }

        /// <summary>
        /// Last percentage reported by the search handler; reset to 0 when a scan starts.
        /// </summary>
        public int Progress { get; private set; }

        public IResource Server { get; private set; }

        public Csc.Infrastructure.Bindings.Commands.ICommand StartScanCommand { get; private set; }

        public Dictionary<DeviceAutoDiscoveryViewType, DeviceAutoDiscoveryPageViewModel> ViewModelMap => _viewModelMap;

        public event EventHandler<ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType>> ActiveGridViewChanged;

        public event EventHandler<ViewChangedEventArgs<DeviceAutoDiscoveryViewType>> ActiveViewChanged;

        protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType> e)
        {
            ActiveGridViewChanged?.Invoke(this, e);
        }

        protected virtual void OnActiveViewChanged(ViewChangedEventArgs<DeviceAutoDiscoveryViewType> e)
        {
            ActiveViewChanged?.Invoke(this, e);
        }

        private void _channels_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateState();
        }

        private void _devices_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// The check runs on the UI through PostOnUi; a disconnect during a scan cancels the scan's
        /// token.
        /// </summary>
        private void ActiveConnection_StateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            Globals.PostOnUi(() =>
            {
                if (e.ConnectionState == ConnectionState.Disconnected)
                {
                    if (IsSearching)
                        StopScan();
                }
            });
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteCancelScanCommand()
        {
            return IsSearching;
        }

        private bool CanExecuteOkCommand()
        {
            // OK needs at least one found device and no scan in progress.
            return _devices.Count > 0 && !IsSearching;
        }

        private bool CanExecuteStartScanCommand()
        {
            return !IsSearching;
        }

        private void DeviceAutoDiscoveryViewModel_Closing(object sender, ClosingEventArgs e)
        {
            StopScan();
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteCancelScanCommand()
        {
            StopScan();
        }

        private void ExecuteOkCommand()
        {
            RefreshPersistedData();
            // Every registered grid is validated before any result is read, so each IsValid
            // checked below is current.
            foreach (var gridViewModel in GridViewModelMap)
            {
                gridViewModel.Value.Validate();
            }

            UpdateState();
            foreach (var gridViewModel in GridViewModelMap)
            {
                if (!gridViewModel.Value.IsValid)
                {
                    // Among pages showing the invalid grid, the one marked IsDefault wins, else
                    // the first; assigning ActiveViewType then switches page and grid, so the grid
                    // shown has the invalid type when its error is activated. A page must exist
                    // for each registered grid type, or First throws.
                    var viewModels = ViewModelMap.Values.Where(x => x.MultipleDeviceGridViewType == gridViewModel.Key).ToList();
                    DeviceAutoDiscoveryPageViewModel viewModel = viewModels.FirstOrDefault(x => x.IsDefault) ?? viewModels.First();
                    ActiveViewType = ViewModelMap.First(x => x.Value == viewModel).Key;
                    ((IValidatableGridViewModel) _activeGridViewModel).ActivateError();
                    return;
                }
            }
            // A scan still running blocks saving even when validation passed.
            if (IsSearching)
                return;

            // Only selected channels of selected devices count; a selected device with no selected
            // channel is left out entirely.
            var selectedChannels = _devices
                .Where(x => x.IsSelected && x.Channels.Any(c => c.IsSelected))
                .SelectMany(x => x.Channels)
                .Where(x => x.IsSelected)
                .ToList();

            var totalSelectedChannelsCount = selectedChannels.Count;
            var totalChannelsWithContinuousRecordingCount = selectedChannels.Count(x => x.RecordingConfigId == SystemId.RecordingConfigContinuousRecording);
            // When every selected channel uses continuous recording, the user must answer Yes to
            // go on: 4 of 4 asks, 3 of 4 does not. With no selected channels both counts are 0, so
            // the question is still shown.
            if (totalSelectedChannelsCount == totalChannelsWithContinuousRecordingCount && (DialogResult) DialogUtils.ShowConfirmation(string.Format(Resources.DeviceAutoDiscoveryViewModel_RecordingDialog_Question, totalChannelsWithContinuousRecordingCount), Resources.DeviceAutoDiscoveryViewModel_RecordingDialog_Info, Resources.Dialog_Caption_Warning, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Gets the chosen channels and all found devices keyed by Id; a false result stops the
            // save. Found devices need distinct Ids for ToDictionary.
            if (!Common.Utils.CheckMotionDetection(selectedChannels.Select(x => x.DeviceChannel).ToList(), _devices.Select(x => x.Device).ToDictionary(x => x.Id), true, false))
                return;

            // Counters are reset only after all checks pass, so an attempt stopped earlier leaves
            // them as they were.
            DeviceAutoDiscoveryResult.Reset();
            var updateRequest = new UpdateRequest();

            // Each device is added before its channels, and both are moved to the session's
            // default folder; e.g. 2 devices with 3 and 1 selected channels give DevicesCount 2
            // and ChannelCount 4.
            foreach (var device in _devices.Where(x => x.IsSelected && x.Channels.Any(c => c.IsSelected)))
            {
                device.Device.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                updateRequest.UpdateRequestObjects.Add(device.Device.ToUpdateRequestObject());
                DeviceAutoDiscoveryResult.DevicesCount++;
                foreach (var channel in device.Channels.Where(x => x.IsSelected))
                {
                    channel.DeviceChannel.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                    updateRequest.UpdateRequestObjects.Add(channel.DeviceChannel.ToUpdateRequestObject());
                    DeviceAutoDiscoveryResult.ChannelCount++;
                }
            }

            // A null result or any other error code keeps the dialog open, with the counts already
            // filled.
            var updateResult = Common.Utils.UpdateObjects(updateRequest, DatabaseType.System);
            if (updateResult == null || updateResult.ErrorCode != ErrorCode.Success)
                return;
            Close(true);
        }

        /// <summary>
        /// Runs the whole scan on the calling UI context: parameters dialog, connection, search and
        /// cleanup. Failures other than cancellation inside the connection block are swallowed
        /// after StopScan, so the outer finally always sets Info and clears IsSearching.
        /// </summary>
        private async void ExecuteStartScanCommand()
        {
            // A second start while a scan runs is ignored.
            if (_scanCancellationTokenSource != null)
                return;
            _scanCancellationTokenSource = new CancellationTokenSource();
            CancellationToken cancellationToken = _scanCancellationTokenSource.Token;
            bool success = false;

            try
            {
                // The token source is disposed when this block ends; the outer finally then clears
                // the field.
                using (_scanCancellationTokenSource)
                {
                    _findDevicesViewModel.Result.Reset();
                    RefreshPersistedData();
                    // Cancelling the parameters dialog returns here, but the outer finally still
                    // runs, so Info shows the cancelled message with the count of the earlier
                    // results, which are kept.
                    if (!(bool) DialogUtils.ShowDialogView(new ViewWrapper
                    {
                        View = new FindDevicesView(_findDevicesViewModel),
                        Caption = Resources.DeviceAutoDiscoveryViewModel_StartScan_Caption,
                        ViewHeaderControlMode = ViewHeaderControlMode.Caption | ViewHeaderControlMode.Narrow
                    }))
                    {
                        return;
                    }

                    // Previous results are dropped only after the user has confirmed the
                    // parameters.
                    FoundDevices.Clear();
                    Progress = 0;
                    IsSearching = true;
                    Update();
                    Devices = Globals.CurrentSession.DataReader.GetCache<Device>(DatabaseType.System).Values.ToList();
                    try
                    {
                        // AddRef here is paired with ReleaseRef in the finally below, which also
                        // removes the state handler.
                        ActiveConnection = await Globals.GetConnectionAsync(_findDevicesViewModel.ServerId);
                        ActiveConnection.AddRef();
                        ActiveConnection.ConnectionStateChanged += ActiveConnection_StateChanged;
                        await ActiveConnection.EnsureConnectionAsync(cancellationToken);
                        Server = _findDevicesViewModel.Server;
                        NetworkDevicesSearchRequest request = _findDevicesViewModel.GetNetworkDevicesSearchRequest();

                        var dataManager = ActiveConnection.DataManager;
                        // Finishes in one of three ways: OnComplete sets true, a handler failure
                        // sets an exception, or cancelling the token cancels it, which makes the
                        // await throw OperationCanceledException.
                        TaskCompletionSource<bool> scanTaskCompletionSource = new TaskCompletionSource<bool>();
                        // The registration is disposed once the search ends, so later cancellation
                        // no longer touches this task.
                        using (cancellationToken.Register(() =>
                        {
                            scanTaskCompletionSource.SetCanceled();
                        }))
                        {
                            NetworkDevicesSearch networkDevicesSearch = await dataManager.DoAsync(x => x.CreateNetworkDevicesSearch(), cancellationToken);
                            NetworkDevicesSearch activeNetworkDevicesSearch = networkDevicesSearch;
                            // The handler captures the current SynchronizationContext when created
                            // here, so its callbacks run on this context.
                            activeNetworkDevicesSearch.SetHandler(new NetworkDevicesSearchHandler(this, scanTaskCompletionSource));
                            try
                            {
                                activeNetworkDevicesSearch.StartSearch(request);
                                success = await scanTaskCompletionSource.Task;
                            }
                            finally
                            {
                                // Detaching first keeps late callbacks from the stopped search
                                // away from this view model.
                                activeNetworkDevicesSearch.SetHandler(null);
                                // запускаем в отдельной задаче, т.к. на многих машинах очень длительный таймаут на TCP Handle
                                Task.Run(() =>
                                {
                                    Stopwatch.StartNew();
                                    using (activeNetworkDevicesSearch)
                                    {
                                        activeNetworkDevicesSearch.StopSearch();
                                    }
                                });
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                       // Cancellation exits quietly; the finally blocks still release the
                       // connection and report the cancelled state.
                       return;
                    }
                    catch (Exception)
                    {
                        // Any other failure cancels the token source and is not rethrown, so
                        // success stays false.
                        StopScan();
                    }
                    finally
                    {
                        if (ActiveConnection != null)
                        {
                            ActiveConnection.ConnectionStateChanged -= ActiveConnection_StateChanged;
                            ActiveConnection.ReleaseRef();
                            ActiveConnection = null;
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            finally
            {
                _scanCancellationTokenSource = null;
                // Counts only items not flagged IsDuplicate: 5 found with 2 duplicates reports 3.
                Info = success ? string.Format(Resources.DeviceAutoDiscoveryViewModel_StopScan_Success, FoundDevices.Count(x => !x.IsDuplicate)) : string.Format(Resources.DeviceAutoDiscoveryViewModel_StopScan_Cancelled, FoundDevices.Count(x => !x.IsDuplicate));
                IsSearching = false;
                Update();
            }
        }

        /// <summary>
        /// Keeps devices that report at least one model and whose grid item has a model in the
        /// Autodetected category; kept devices are appended, so lists from successive callbacks add
        /// up.
        /// </summary>
        private void ProcessFoundDevices(List<NetworkDevicesSearchDevice> list)
        {
            foreach (NetworkDevicesSearchDevice networkDevicesSearchDevice in list)
            {
                if (networkDevicesSearchDevice.Models.Count != 0)
                {
                    DeviceGridItem deviceGridItem = new DeviceGridItem(networkDevicesSearchDevice, this) {ServerId = _findDevicesViewModel.ServerId};
                    if (deviceGridItem.Models.Count(x => x.Category == CategorizedDeviceModel.Categories.Autodetected) == 0)
                            continue;
                    FoundDevices.Add(deviceGridItem);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as ActiveViewType: a subscriber must supply e.ViewModel, and
        /// Refresh runs only when the grid type changes.
        /// </summary>
        private void SetActiveGridViewType(DeviceAutoDiscoveryGridViewType value)
        {
            if (value == _activeGridViewType) return;
            _activeGridViewType = value;
            var e = new ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType>()
            {
                ViewType = _activeGridViewType
            };

            OnActiveGridViewChanged(e);
            _activeGridViewModel = e.ViewModel;
            ((IValidatableGridViewModel) _activeGridViewModel).Refresh();
        }

        /// <summary>
        /// Only signals cancellation; cleanup happens in ExecuteStartScanCommand once the awaited
        /// task is cancelled. Does nothing when no scan is running.
        /// </summary>
        private void StopScan()
        {
            _scanCancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Passes search callbacks on to the view model and to the task that
        /// ExecuteStartScanCommand awaits.
        /// </summary>
        private class NetworkDevicesSearchHandler : INetworkDevicesSearchHandler
        {
            private readonly DeviceAutoDiscoveryViewModel _owner;
            private readonly TaskCompletionSource<bool> _taskCompletionSource;
            /// <summary>
            /// Captured at construction, on the context that started the scan; every callback is
            /// posted back to it.
            /// </summary>
            private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

            public NetworkDevicesSearchHandler(DeviceAutoDiscoveryViewModel owner, TaskCompletionSource<bool> taskCompletionSource)
            {
                _owner = owner;
                _taskCompletionSource = taskCompletionSource;
            }

            /// <summary>
            /// Found devices and progress are applied on the captured context; a failure there
            /// faults the task, which ends the scan.
            /// </summary>
            public void OnProgress(int percent, List<NetworkDevicesSearchDevice> list)
            {
                Csc.Infrastructure.Bindings.Helpers.Post(_synchronizationContext, () =>
                {
                    try
                    {
                        _owner.ProcessFoundDevices(list);
                        _owner.Progress = percent;
                        _owner.Update();
                    }
                    catch (Exception exp)
                    {
                        // TrySet is used because the task may already be completed or cancelled.
                        _taskCompletionSource.TrySetException(exp);
                    }
                });
            }

            /// <summary>
            /// The final list is processed before completion, so its devices are in FoundDevices
            /// when the awaiting code builds the Info text.
            /// </summary>
            public void OnComplete(int errorCode, List<NetworkDevicesSearchDevice> list)
            {
                Csc.Infrastructure.Bindings.Helpers.Post(_synchronizationContext, () =>
                {
                    try
                    {
                        _owner.ProcessFoundDevices(list);
                        _taskCompletionSource.TrySetResult(true);
                    }
                    catch (Exception exp)
                    {
                        _taskCompletionSource.TrySetException(exp);
                    }
                });
            }
        }
    }
}

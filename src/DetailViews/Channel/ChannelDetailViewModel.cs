/*
 * Backs the detail page for one device channel. Load copies the channel's recording-group IDs,
 * storage IDs, video-lost time, sub-stream stream types and flag bits into tracked properties, and
 * then resets change tracking. The select commands open pickers that edit those IDs;
 * recording-config changes are first offered to the parent ChannelViewModel, which can cancel
 * them. Save writes the values back onto the resource only when something changed. A proposed
 * unique channel title is built on a background thread from the device model title, device title
 * and channel index.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Csc.Infrastructure.Annotations;
    using Server = CentralServer.Server;

    public class ChannelDetailViewModel : ResourceDetailPageViewModel
    {
        /// <summary>
        /// Holds the channel's server (only its Id is set, in Load) and is passed to every storage
        /// picker.
        /// </summary>
        private readonly ResourceContext _resourceContext;
        /// <summary>
        /// Working copy of the channel's flag bits; PassiveMode and KeepServiceConnection each edit
        /// one bit, and Save writes the whole value back, so any other bits loaded from the channel
        /// are kept.
        /// </summary>
        private DeviceChannel.ChannelFlag _channelFlags;
        private ICSObject _resource;
        private RecordingStreamTypes _subStreamStorageStreamTypes;
        private int _videoLostTimeSeconds;

        public ChannelDetailViewModel() : base(true)
        {
            _resourceContext = new ResourceContext();

            // Video-lost time must pass IsInRange(5, 300), for example 60 passes and 400 fails,
            // unless the channel's model is FileBasedReplication, which accepts any value.
            AddValidationRule(() => VideoLostTimeSeconds, () => this,
                x => ModelId == BuiltInDeviceModels.FileBasedReplication || x.VideoLostTimeSeconds.IsInRange(5, 300),
                x => Resources.ChannelDetailViewModel_VideoLostTimeRange, ValidationSeverity.Error);

            SelectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand,
                CanExecuteSelectRecordingConfigCommand);

            SelectSubstreamRecordingConfigCommand = new HardCommand(ExecuteSelectSubstreamRecordingConfigCommand,
                CanExecuteSelectSubstreamRecordingConfigCommand);

            SelectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand);

            SelectSubstreamStorageCommand = new HardCommand(ExecuteSelectSubstreamStorageCommand,
                CanExecuteSelectSubstreamStorageCommand);

            SelectEdgeStreamStorageCommand = new HardCommand(ExecuteSelectEdgeStreamStorageCommand,
                CanExecuteSelectEdgeStreamStorageCommand);

            SelectEdgeStreamRecordingConfigCommand = new HardCommand(ExecuteSelectEdgeStreamRecordingConfigCommand,
                CanExecuteSelectEdgeStreamRecordingConfigCommand);
        }

        [NotifyPropertyChanged(false)]
        public int ModelId => ((DeviceChannel) _resource)?.DeviceModelId ?? 0;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int EdgeStreamStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainstreamStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int SubstreamStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainstreamRecordingConfigId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int SubstreamRecordingConfigId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool PassiveMode
        {
            get => _channelFlags.HasFlag(DeviceChannel.ChannelFlag.Passive);
            set
            {
                // SetFlag reports whether the bit actually changed; if it did not, nothing else is
                // touched and Update is skipped.
                if (!EnumHelpers.SetFlag(ref _channelFlags, DeviceChannel.ChannelFlag.Passive, value))
                    return;

                // Makes KeepServiceConnection follow passive mode in both directions, so switching
                // passive on also sets that bit and switching it off clears it.
                KeepServiceConnection = PassiveMode;

                Update();
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool KeepServiceConnection
        {
            get => _channelFlags.HasFlag(DeviceChannel.ChannelFlag.KeepServiceConnection);
            set
            {
                if (EnumHelpers.SetFlag(ref _channelFlags, DeviceChannel.ChannelFlag.KeepServiceConnection, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        [UsedImplicitly]
        public DeviceChannel.ChannelFlag SupportedChannelFlags
        {
            get
            {
                // Both flags are offered only when the parent's device model exists, is
                // Configurable and is neither Monitored nor Outgoing; in every other case None is
                // returned.
                var deviceModel = ChannelViewModel?.DeviceModel;

                if (deviceModel == null)
                    return DeviceChannel.ChannelFlag.None;

                if (!deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.Configurable))
                    return DeviceChannel.ChannelFlag.None;

                if (deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.Monitored))
                    return DeviceChannel.ChannelFlag.None;

                if (deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.Outgoing))
                    return DeviceChannel.ChannelFlag.None;

                return DeviceChannel.ChannelFlag.Passive | DeviceChannel.ChannelFlag.KeepServiceConnection;
            }
        }

        /// <summary>
        /// Hard cast, so the parent must be a ChannelViewModel or the cast throws.
        /// </summary>
        public ChannelViewModel ChannelViewModel => (ChannelViewModel) ParentViewModel;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int EdgeStreamRecordingConfigId { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsDeviceTitleAvailable =>
            !string.IsNullOrWhiteSpace(ProposedTitle) &&
            ChannelViewModel.Device != null &&
            IsTitleEditable &&
            Title != ProposedTitle;

        [NotifyPropertyChanged(false)]
        public bool IsEdgeRecordingSupported
        {
            get
            {
                // This returns false when there is no parent view model or the parent has no
                // Device.
                var viewModel = (ChannelViewModel) ParentViewModel;

                if (viewModel?.Device == null)
                    return false;

                // Looks the model up in the session's configuration cache by the device's ModelId;
                // an unknown ID yields null and therefore false.
                var deviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Configuration)
                    .GetValueOrDefault(viewModel.Device.ModelId);

                if (deviceModel == null)
                    return false;

                return deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.EdgeStreaming);
            }
        }

        [NotifyPropertyChanged(false)]
        [UsedImplicitly]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsReplicationDevice => ChannelViewModel?.Device?.ConfigFlags.HasFlag(DeviceModelCapabilities.IsReplicationDevice) == true;

        [NotifyPropertyChanged(false)]
        public bool IsTitleEditable { get; private set; }

        [NotifyPropertyChanged(false)]
        public string ProposedTitle { get; private set; }

        /// <summary>
        /// Assignment order matters: every tracked value, including the awaited ProposedTitle, is
        /// set before ResetChanges, so none of the loaded values count as user edits.
        /// </summary>
        protected override async void Load(IResource resource, ObjectResult response)
        {
            base.Load(resource, response);

            _resource = resource;

            var channel = (DeviceChannel) _resource;

            MainstreamRecordingConfigId = channel.RecordingGroupId;

            SubstreamRecordingConfigId = channel.SubstreamRecordingGroupId;

            EdgeStreamRecordingConfigId = channel.EdgeStreamRecordingGroupId;

            MainstreamStorageId = channel.MainStorageId;

            SubstreamStorageId = channel.SubStreamStorageId;

            EdgeStreamStorageId = channel.EdgeStreamStorageId;

            VideoLostTimeSeconds = channel.VideoLostTime;

            // Format "D" gives the hyphenated 8-4-4-4-12 form, which is then upper-cased.
            SourceGuid = channel.SourceGuid.ToString("D").ToUpperInvariant();

            SubStreamStorageStreamTypes = channel.SubStreamStorageStreamTypes;

            _channelFlags = channel.ChannelFlags;

            _resourceContext.Server = new Server { Id = channel.ServerId };

            // Titles are editable when there is no device or the device lacks the
            // IsReplicationDevice config flag.
            IsTitleEditable = ChannelViewModel.Device == null || !ChannelViewModel.Device.ConfigFlags.HasFlag(DeviceModelCapabilities.IsReplicationDevice);

            // A negative Id marks a channel that has not been stored yet.
            IsNew = channel.Id < 0;

            var viewModel = ChannelViewModel;
            // A title is proposed only when both the device and its model are known; otherwise
            // ProposedTitle stays null, which keeps IsDeviceTitleAvailable false.
            ProposedTitle = viewModel.Device != null && viewModel.DeviceModel != null
                ? await GetProposedChannelTitle(channel, viewModel.DeviceModel.Title, viewModel.Device.Title,
                    viewModel.DeviceModel.ChannelCount)
                : null;

            ResetChanges();

            Update();
        }

        protected override void Save(IResource resource, UpdateRequest request)
        {
            // With no tracked change, base.Save is skipped as well and the resource is left
            // untouched.
            if (!IsChanged)
                return;

            base.Save(resource, request);

            var channel = (DeviceChannel) resource;

            channel.RecordingGroupId = MainstreamRecordingConfigId;

            channel.SubstreamRecordingGroupId = SubstreamRecordingConfigId;

            channel.EdgeStreamRecordingGroupId = EdgeStreamRecordingConfigId;

            channel.MainStorageId = MainstreamStorageId;

            channel.SubStreamStorageId = SubstreamStorageId;

            channel.EdgeStreamStorageId = EdgeStreamStorageId;

            channel.VideoLostTime = VideoLostTimeSeconds;

            channel.SubStreamStorageStreamTypes = SubStreamStorageStreamTypes;

            channel.ChannelFlags = _channelFlags;
        }

        /// <summary>
        /// This and the following CanExecute methods all return true, so each select command is
        /// always enabled.
        /// </summary>
        private bool CanExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectEdgeStreamStorageCommand()
        {
            return true;
        }

        private bool CanExecuteSelectRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectStorageCommand()
        {
            return true;
        }

        private bool CanExecuteSelectSubstreamRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectSubstreamStorageCommand()
        {
            return true;
        }

        /// <summary>
        /// Opens the recording-config picker seeded with the current edge-stream ID. A different
        /// choice is first announced to the parent, and a cancel returns without assigning or
        /// calling Update. Choosing the same ID skips the event.
        /// </summary>
        private void ExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            IResource recordingConfig = new Resource { Id = EdgeStreamRecordingConfigId };

            if (Common.Utils.SelectRecordingConfig(ref recordingConfig))
            {
                // The changing event is raised only for a real change, so reselecting the current
                // configuration cannot be vetoed.
                if (EdgeStreamRecordingConfigId != recordingConfig.Id)
                {
                    var e = new ResourceChangingEventArgs
                        { Resource = recordingConfig };

                    ChannelViewModel.OnRecordingConfigurationChanging(e);

                    if (e.Cancel)
                        return;
                }

                EdgeStreamRecordingConfigId = recordingConfig.Id;
            }

            Update();
        }

        private void ExecuteSelectEdgeStreamStorageCommand()
        {
            // The ID is copied to a local because a property cannot be passed by ref; it is
            // assigned back only when the picker reports a selection.
            var storageId = EdgeStreamStorageId;

            if (Common.Utils.SelectServerStorageId(ref storageId, _resourceContext))
                EdgeStreamStorageId = storageId;

            Update();
        }

        private void ExecuteSelectRecordingConfigCommand()
        {
            // Same flow as the edge-stream version, applied to the main-stream recording
            // configuration.
            IResource recordingConfig = new Resource { Id = MainstreamRecordingConfigId };

            if (Common.Utils.SelectRecordingConfig(ref recordingConfig))
            {
                if (MainstreamRecordingConfigId != recordingConfig.Id)
                {
                    var e = new ResourceChangingEventArgs
                        { Resource = recordingConfig };

                    ChannelViewModel.OnRecordingConfigurationChanging(e);

                    if (e.Cancel)
                        return;
                }

                MainstreamRecordingConfigId = recordingConfig.Id;
            }

            Update();
        }

        private void ExecuteSelectStorageCommand()
        {
            // Same flow as the edge-stream storage command, applied to main-stream storage and
            // scoped by _resourceContext.
            var storageId = MainstreamStorageId;

            if (Common.Utils.SelectServerStorageId(ref storageId, _resourceContext))
                MainstreamStorageId = storageId;

            Update();
        }

        private void ExecuteSelectSubstreamRecordingConfigCommand()
        {
            // Same flow as the edge-stream version, applied to the sub-stream recording
            // configuration.
            IResource recordingConfig = new Resource { Id = SubstreamRecordingConfigId };

            if (Common.Utils.SelectRecordingConfig(ref recordingConfig))
            {
                if (SubstreamRecordingConfigId != recordingConfig.Id)
                {
                    var e = new ResourceChangingEventArgs
                        { Resource = recordingConfig };

                    ChannelViewModel.OnRecordingConfigurationChanging(e);

                    if (e.Cancel)
                        return;
                }

                SubstreamRecordingConfigId = recordingConfig.Id;
            }

            Update();
        }

        private void ExecuteSelectSubstreamStorageCommand()
        {
            // Same flow as the other storage commands, applied to sub-stream storage.
            var storageId = SubstreamStorageId;

            if (Common.Utils.SelectServerStorageId(ref storageId, _resourceContext))
                SubstreamStorageId = storageId;

            Update();
        }

        /// <summary>
        /// Runs on the thread pool and works on a copy of the channel cache, so the shared cache
        /// itself is not changed.
        /// </summary>
        private async Task<string> GetProposedChannelTitle(DeviceChannel channel, string devicemodelTitle, string deviceTitle, int count)
        {
            return await Task.Run(() =>
            {
                var uniqueStrManager = new ResourceUniqueStringsManager
                {
                    ResourceTitleUniquenssStrategy = new ResourceNamingStrategy()
                };

                var entitySet = Globals.CurrentSession.DataReader.CopyCache(new[] { CSObjectTypes.DeviceChannel }, DatabaseType.Configuration);

                // The channel being edited is taken out of the copy so its own current title is
                // not counted as a clash with the proposal.
                entitySet.RemoveItem(channel);

                entitySet.Reindex();

                // The base title uses the 1-based channel number and asks for numbering when the
                // channel is not the first or the model has several channels. For example, index 0
                // with count 1 gives number 1 and no numbering, while index 0 with count 4 gives
                // number 1 with numbering.
                var proposedChannelTitle = uniqueStrManager.GetUniqueValue<DeviceChannel, string>(
                    new[]
                    {
                        entitySet
                    },
                    nameof(DeviceChannel.Title),
                    CsObjectHelpers.ComposeDeviceChannelTitle(devicemodelTitle, deviceTitle, channel.Index + 1, channel.Index > 0 || count > 1),
                    uniqueStrManager.ResourceTitleUniquenssStrategy);

                return proposedChannelTitle;
            });
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string SourceGuid { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int VideoLostTimeSeconds
        {
            get => _videoLostTimeSeconds;
            // SetField2 stores the new value; the validation rule set in the constructor checks
            // this property.
            set => SetField2(ref _videoLostTimeSeconds, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public RecordingStreamTypes SubStreamStorageStreamTypes
        {
            get => _subStreamStorageStreamTypes;
            // Loaded from the channel and written back in Save, like the other tracked properties.
            set => SetField2(ref _subStreamStorageStreamTypes, value);
        }

        public ICommand SelectEdgeStreamRecordingConfigCommand { get; }

        public ICommand SelectEdgeStreamStorageCommand { get; }

        public ICommand SelectStorageCommand { get; }

        public ICommand SelectRecordingConfigCommand { get; }

        public ICommand SelectSubstreamStorageCommand { get; }

        public ICommand SelectSubstreamRecordingConfigCommand { get; }
    }
}

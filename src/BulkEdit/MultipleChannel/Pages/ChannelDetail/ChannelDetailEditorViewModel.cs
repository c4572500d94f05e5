/*
 * A view model for editing several channels at once, taken from the rows selected in the parent's
 * channel grid. Each time the selection changes or a cancel or apply finishes, it snapshots the
 * selected items and loads every field as the value all of them share, or as null when they
 * differ. It then resets change tracking, so the loaded values become the baseline. Apply writes
 * only fields that were changed and hold a value into each channel's view model, then calls Update
 * on it. Titles are made unique against a deep-copied cache of device channels, overlaid with the
 * titles the parent's channel view models currently hold.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using static Csc.Infrastructure.Utililities.CollectionHelpers;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Folders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.ChannelDetail
{
    internal class ChannelDetailEditorViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Snapshot of the grid's selected items, refilled by each Refresh; IsMultiple, ItemCount
        /// and Apply all read it, so it must match what Load was given.
        /// </summary>
        private readonly List<ChannelsGridItem> _items = new List<ChannelsGridItem>();

        /// <summary>
        /// Supplies the grid whose selection drives this editor and the full Channels list used to
        /// build the title cache.
        /// </summary>
        private readonly MultipleChannelViewModel _parent;

        #region fields

        /// <summary>
        /// Backing fields for tracked properties; null means the selected channels disagree, so
        /// Apply leaves that setting alone.
        /// </summary>
        private int? _videoLostTime;
        /// <summary>
        /// Tri-state: true when every selected channel has the stream-type flag, false when none
        /// has it, null when mixed or nothing is selected.
        /// </summary>
        private bool? _subStreamStorageStreamTypesAudio;
        private bool? _subStreamStorageStreamTypesVca;
        private bool? _subStreamStorageStreamTypesMotion;
        private bool? _subStreamStorageStreamTypesText;

        #endregion

        #region

        private string _title;

        private bool _useDeviceTitle;

        #endregion

        #region constructors

        public ChannelDetailEditorViewModel(MultipleChannelViewModel parent)
        {
            _parent = parent;
            // A null VideoLostTime passes because mixed values load as null and are not applied;
            // any entered value must be within 5 to 300 as checked by IsInRange.
            AddValidationRule(() => VideoLostTime, () => this, x => !x.VideoLostTime.HasValue || ValidationHelpers.IsInRange(x.VideoLostTime.Value, 5, 300), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 5, 300));
            // A null Title passes, since differing titles load as null; a blank or whitespace
            // title fails unless UseDeviceTitle is set, because titles are then generated instead.
            AddValidationRule(() => Title, () => this, x => x.Title == null || !string.IsNullOrWhiteSpace(x.Title) || UseDeviceTitle, x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);

            SelectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand, CanExecuteSelectRecordingConfigCommand);
            SelectSubstreamRecordingConfigCommand = new HardCommand(ExecuteSelectSubstreamRecordingConfigCommand, CanExecuteSelectSubstreamRecordingConfigCommand);
            SelectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand);
            SelectSubstreamStorageCommand = new HardCommand(ExecuteSelectSubstreamStorageCommand, CanExecuteSelectSubstreamStorageCommand);
            SelectEdgeStreamStorageCommand = new HardCommand(ExecuteSelectEdgeStreamStorageCommand, CanExecuteSelectEdgeStreamStorageCommand);
            SelectEdgeStreamRecordingConfigCommand = new HardCommand(ExecuteSelectEdgeStreamRecordingConfigCommand, CanExecuteSelectEdgeStreamRecordingConfigCommand);
            ChangeFolderCommand = new HardCommand(ExecuteChangeFolderCommand, CanExecuteChangeFolderCommand);

            // Every selection change runs Refresh, so any edits not yet applied are discarded when
            // the user picks other rows.
            _parent.ChannelsGridViewModel.SelectedItemsChanged += GridViewModel_SelectedItemsChanged;

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // Loading runs last and ends with ResetChanges, so the initial values are the baseline
            // and the Apply command stays disabled until the user edits something.
            Refresh();
        }
        #endregion

        #region methods

        /// <summary>
        /// When UseDeviceTitle is set, all items are renamed first with generated titles. Each
        /// channel then receives only the tracked properties that changed and are non-null, and is
        /// updated once.
        /// </summary>
        private void Apply()
        {
            if (UseDeviceTitle)
            {
                Rename(_items);
            }

            foreach (var gridItem in _items)
            {
                var generalViewModel = gridItem.ChannelViewModel;
                if (!UseDeviceTitle)
                {
                    // A typed title is applied only for a single selected channel; with several
                    // channels, sharing one title is never attempted.
                    if (!IsMultiple)
                    {
                        if (IsPropertyChanged(() => Title))
                        {
                            if (Title != null)
                            {
                                // The uniqueness check runs against cached channel titles, so the
                                // stored title may differ from what was typed if another channel
                                // already uses it.
                                var uniqueTitle = GetUniqueTitle(gridItem, Title);
                                generalViewModel.SetTitle(uniqueTitle);
                            }
                        }
                    }
                }
                // Every block below follows the same rule: the setting must be changed since the
                // last Refresh and must hold a value; null means leave each channel as it is.
                if (IsPropertyChanged((() => ServerId)))
                {
                    if (ServerId.HasValue)
                    {
                        generalViewModel.SetServerId(ServerId.Value);
                    }
                }

                if (IsPropertyChanged((() => FolderId)))
                {
                    if (FolderId.HasValue)
                    {
                        generalViewModel.SetOrganizationId(FolderId.Value);
                    }
                }

                if (IsPropertyChanged(() => MainstreamRecordingGroupId))
                {
                    if (MainstreamRecordingGroupId.HasValue)
                    {
                        generalViewModel.SetRecordingGroupId(MainstreamRecordingGroupId.Value);
                    }
                }

                if (IsPropertyChanged(() => MainstreamStorageId))
                {
                    if (MainstreamStorageId.HasValue)
                    {
                        // Storage ids are server-scoped, so they are written only when all
                        // channels that have a server share one; otherwise the change is skipped
                        // without any message.
                        if (CommonServerId.HasValue)
                        {
                            generalViewModel.SetMainStorageId(MainstreamStorageId.Value, CommonServerId.Value);
                        }
                    }
                }

                if (IsPropertyChanged(() => SubstreamRecordingGroupId))
                {
                    if (SubstreamRecordingGroupId.HasValue)
                    {
                        generalViewModel.SetSubstreamRecordingGroupId(SubstreamRecordingGroupId.Value);
                    }
                }

                if (IsPropertyChanged(() => SubstreamStorageId))
                {
                    if (SubstreamStorageId.HasValue)
                    {
                        if (CommonServerId.HasValue)
                        {
                            generalViewModel.SetSubStreamStorageId(SubstreamStorageId.Value, CommonServerId.Value);
                        }
                    }
                }

                // Each stream-type checkbox sets or clears just its own RecordingStreamTypes flag,
                // so flags the user did not touch keep their per-channel values.
                if (IsPropertyChanged(() => SubStreamStorageStreamTypesAudio))
                {
                    if (SubStreamStorageStreamTypesAudio.HasValue)
                    {
                        generalViewModel.SetSubStreamStorageStreamTypes(RecordingStreamTypes.Audio, SubStreamStorageStreamTypesAudio.Value);
                    }
                }

                if (IsPropertyChanged(() => SubStreamStorageStreamTypesVca))
                {
                    if (SubStreamStorageStreamTypesVca.HasValue)
                    {
                        generalViewModel.SetSubStreamStorageStreamTypes(RecordingStreamTypes.VCA, SubStreamStorageStreamTypesVca.Value);
                    }
                }

                if (IsPropertyChanged(() => SubStreamStorageStreamTypesMotion))
                {
                    if (SubStreamStorageStreamTypesMotion.HasValue)
                    {
                        generalViewModel.SetSubStreamStorageStreamTypes(RecordingStreamTypes.Motion, SubStreamStorageStreamTypesMotion.Value);
                    }
                }

                if (IsPropertyChanged(() => SubStreamStorageStreamTypesText))
                {
                    if (SubStreamStorageStreamTypesText.HasValue)
                    {
                        generalViewModel.SetSubStreamStorageStreamTypes(RecordingStreamTypes.Text, SubStreamStorageStreamTypesText.Value);
                    }
                }

                if (IsPropertyChanged(() => EdgestreamRecordingGroupId))
                {
                    if (EdgestreamRecordingGroupId.HasValue)
                    {
                        generalViewModel.SetEdgeStreamRecordingGroupId(EdgestreamRecordingGroupId.Value);
                    }
                }

                if (IsPropertyChanged(() => EdgestreamStorageId))
                {
                    if (EdgestreamStorageId.HasValue)
                    {
                        if (CommonServerId.HasValue)
                        {
                            generalViewModel.SetEdgeStreamStorageId(EdgestreamStorageId.Value, CommonServerId.Value);
                        }
                    }
                }

                if (IsPropertyChanged(() => VideoLostTime))
                {
                    if (VideoLostTime.HasValue)
                    {
                        generalViewModel.SetVideoLostTime(VideoLostTime.Value);
                    }
                }
                // Update runs once per channel, after all its setters, whether or not anything was
                // set on it.
                generalViewModel.Update();
            }
        }

        /// <summary>
        /// Compares every field with the first channel. An empty list yields null everywhere, a
        /// Capabilities of None and a CommonCapabilities with all bits set.
        /// </summary>
        private void Load(IList<ChannelViewModel> channels)
        {
            var sampleChannel = channels.FirstOrDefault();
            // Title becomes null when titles differ; the validation rule and Apply both treat null
            // as leave unchanged.
            Title = sampleChannel != null && channels.All(x => x.Title == sampleChannel.Title) ? sampleChannel.Title : default;


            ServerId = sampleChannel != null && channels.All(x => x.ServerId == sampleChannel.ServerId) ? sampleChannel.ServerId : default(int?);

            // Channels with ServerId 0 are ignored here. For example, servers {0, 7, 7} give
            // ServerId null but CommonServerId 7; {7, 8} give null, and all zeros give null
            // because no channel qualifies.
            var serverLookAheadChannel =
                channels.FirstOrDefault(x => x.ServerId != 0);
            CommonServerId = serverLookAheadChannel != null &&
                             channels.Where(x => x.ServerId != 0).All(x => x.ServerId == serverLookAheadChannel.ServerId)
                ? serverLookAheadChannel.ServerId
                : default(int?);
            FolderId = sampleChannel != null && channels.All(x => x.FolderId == sampleChannel.FolderId) ? sampleChannel.FolderId : default(int?);

            MainstreamRecordingGroupId = sampleChannel != null && channels.All(x => x.RecordingGroupId == sampleChannel.RecordingGroupId)
                ? sampleChannel.RecordingGroupId
                : default(int?);
            MainstreamStorageId = sampleChannel != null && channels.All(x => x.MainStorageId == sampleChannel.MainStorageId) ? sampleChannel.MainStorageId : default(int?);
            SubstreamRecordingGroupId = sampleChannel != null && channels.All(x => x.SubstreamRecordingGroupId == sampleChannel.SubstreamRecordingGroupId)
                ? sampleChannel.SubstreamRecordingGroupId
                : default(int?);
            SubstreamStorageId = sampleChannel != null && channels.All(x => x.SubStreamStorageId == sampleChannel.SubStreamStorageId) ? sampleChannel.SubStreamStorageId : default(int?);
            // Trace for Audio: channel flags {Audio|Text, Audio} give true, {Text, None} give
            // false, {Audio, Text} give null. The same pattern is used for VCA, Motion and Text.
            SubStreamStorageStreamTypesAudio = sampleChannel != null && channels.All(x => x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.Audio))
                ? true
                : sampleChannel != null && channels.All(x => !x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.Audio)) ? (bool?)false : default;
            SubStreamStorageStreamTypesVca = sampleChannel != null && channels.All(x => x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.VCA))
                ? true
                : sampleChannel != null && channels.All(x => !x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.VCA)) ? (bool?)false : default;
            SubStreamStorageStreamTypesMotion = sampleChannel != null && channels.All(x => x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.Motion))
                ? true
                : sampleChannel != null && channels.All(x => !x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.Motion)) ? (bool?)false : default;
            SubStreamStorageStreamTypesText = sampleChannel != null && channels.All(x => x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.Text))
                ? true
                : sampleChannel != null && channels.All(x => !x.SubStreamStorageStreamTypes.HasFlag(RecordingStreamTypes.Text)) ? (bool?)false : default;
            EdgestreamRecordingGroupId = sampleChannel != null && channels.All(x => x.EdgeStreamRecordingGroupId == sampleChannel.EdgeStreamRecordingGroupId)
                ? sampleChannel.EdgeStreamRecordingGroupId
                : default(int?);
            EdgestreamStorageId = sampleChannel != null && channels.All(x => x.EdgeStreamStorageId == sampleChannel.EdgeStreamStorageId) ? sampleChannel.EdgeStreamStorageId : default(int?);
            VideoLostTime = sampleChannel != null && channels.All(x => x.VideoLostTime == sampleChannel.VideoLostTime) ? sampleChannel.VideoLostTime : default(int?);


            // OR collects capabilities present on any channel, and AND keeps those shared by all;
            // channels without a DeviceModel take part in neither. For example, {Edge|X, X} give
            // Or = Edge|X and And = X.
            var capabilitiesOr = DeviceModelCapabilities.None;
            var capabilitiesAnd = ~DeviceModelCapabilities.None;
            foreach (var c in channels)
            {
                var model = c.DeviceModel;
                if (model != null)
                {
                    capabilitiesOr |= model.Capabilities;
                    capabilitiesAnd &= model.Capabilities;
                }
            }

            // IsEdgeApplicable reads this union, so edge options show when at least one selected
            // channel's model supports edge recording.
            Capabilities = capabilitiesOr;
            CommonCapabilities = capabilitiesAnd;
        }

        /// <summary>
        /// The order matters: snapshot the selection, load the values, clear UseDeviceTitle, and
        /// only then reset changes. Resetting earlier would leave the loaded values counted as user
        /// edits.
        /// </summary>
        private void Refresh()
        {
            _items.Clear();
            _items.AddRange(_parent.ChannelsGridViewModel.GetSelectedItems());
            Load(_items.Select(x => x.ChannelViewModel).ToList());
            UseDeviceTitle = false;

            ResetChanges();
            // Raises change notifications for the bound properties after the baseline is reset,
            // then refreshes command and validation state through Update.
            this.NotifyProperties(true);
            Update();
        }

        /// <summary>
        /// Builds a cache of all device channels with current view-model titles, then drops the
        /// selected channels so their old titles do not block new ones. New titles are generated in
        /// a fixed order, and each one is added back so later channels avoid it.
        /// </summary>
        private void Rename(List<ChannelsGridItem> items)
        {
            var uniqueStringsManager = new ResourceUniqueStringsManager { ResourceTitleUniquenssStrategy = new ResourceNamingStrategy() };
            var dataReader = Globals.CurrentSession.DataReader;
            // cache all channels
            var entitySet = dataReader.DeepCopyCache(new[] { CSObjectTypes.DeviceChannel });
            entitySet.Reindex();
            foreach (var vm in _parent.Channels)
            {
                // A clone carries the view model's title into the cache, so the real channel
                // object is not changed here.
                var channel = ((DeviceChannel)vm.DeviceChannel).CloneEx();
                // remove channel from the cache to avoid conflicts between current and new names
                entitySet.RemoveItem(channel);
                channel.Title = vm.Title;
                entitySet.AddItem(channel);
            }

            // save all grid items as a list, so we can do sort, etc.
            List<ChannelViewModel> selectedChannels = new List<ChannelViewModel>();
            foreach (var item in items)
            {
                var vm = item.ChannelViewModel;
                var clone = vm.DeviceChannel.CloneEx() as DeviceChannel;
                // Channels whose clone is not a DeviceChannel or that have no device are left out,
                // so they keep their title.
                if (clone != null && clone.GetDevice() != null)
                { // exclude "empty" channels here
                    selectedChannels.Add(vm);
                }
            }
            // update the cache with title from gird - here we remove selected channel from the cahache and will update with new title later, which
            // may or may not cause conflics
            foreach (var vm in selectedChannels)
            {
                entitySet.RemoveItem(vm.DeviceChannel);
            }

            // Sorting by device and then channel index numbers titles deterministically: for
            // example, device 1 channels 0 and 1 come before device 2 channel 0.
            foreach (var vm in selectedChannels.OrderBy(x => x.DeviceId).ThenBy(x => x.DeviceChannel.Index))
            {
                // create a copy of vm channel so channel changes won't be posted
                var c = vm.DeviceChannel.CloneEx() as DeviceChannel;
                // construct new title for the channen
                var device = c.GetDevice();
                if (device != null)
                {
                    var deviceModel = c.GetDeviceModel();
                    if (deviceModel != null)
                    {
                        // create a new unique title for the channel
                        var newTitle = uniqueStringsManager.GetUniqueValue<DeviceChannel, string>(new[] { entitySet }, "Title"
                            , CsObjectHelpers.ComposeDeviceChannelTitle(deviceModel.Title, device.Title, c.Index + 1, deviceModel.ChannelCount > 1 || c.Index > 0), uniqueStringsManager.ResourceTitleUniquenssStrategy);
                        // Sets the title on the view model now; Apply calls Update on every item
                        // afterwards.
                        vm.SetTitle(newTitle);
                        c.Title = newTitle;

                        // post new title into cache, so the next title generation doesn't cause conflict if titles are generated based on company name, etc.
                        entitySet.AddItem(c);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the same channel cache as Rename on every call, then asks the naming strategy
        /// for a value based on proposedTitle that does not clash with any cached title.
        /// </summary>
        private string GetUniqueTitle(ChannelsGridItem channelToRenameGridItem, string proposedTitle)
        {
            var uniqueStringsManager = new ResourceUniqueStringsManager { ResourceTitleUniquenssStrategy = new ResourceNamingStrategy() };
            var dataReader = Globals.CurrentSession.DataReader;

            // cache all channels
            var entitySet = dataReader.DeepCopyCache(new[] { CSObjectTypes.DeviceChannel });
            entitySet.Reindex();
            foreach (var vm in _parent.Channels)
            {
                var channel = ((DeviceChannel)vm.DeviceChannel).CloneEx();
                // remove channel from the cache to avoid conflicts between current and new names
                entitySet.RemoveItem(channel);
                channel.Title = vm.Title;
                entitySet.AddItem(channel);
            }

            // Removes the channel being renamed, so keeping its own current title does not count
            // as a clash with itself.
            entitySet.RemoveItem(channelToRenameGridItem.ChannelViewModel.DeviceChannel);
            // create a new unique title for the channel
            var newTitle = uniqueStringsManager.GetUniqueValue<DeviceChannel, string>(new[] { entitySet }, "Title", proposedTitle
                , uniqueStringsManager.ResourceTitleUniquenssStrategy);
            return newTitle;
        }
        #endregion

        #region notify properties

        /// <summary>
        /// Titles are typed only for a single channel and only when generated titles are off.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsTitleEditable => !IsMultiple && !UseDeviceTitle;

        [NotifyPropertyChanged(false)]
        public bool IsMultiple => _items.Count > 1;

        [NotifyPropertyChanged(false)]
        public int ItemCount => _items.Count;

        [NotifyPropertyChanged(false)]
        public bool IsEnabled => true;

        /// <summary>
        /// True when any selected channel's model supports edge recording, not necessarily all of
        /// them.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsEdgeApplicable => Capabilities.HasFlag(DeviceModelCapabilities.EdgeRecording);

        /// <summary>
        /// Not change-tracked and set only by Load; it gates the storage commands and supplies the
        /// server for storage writes.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int? CommonServerId { get; private set; }

        [NotifyPropertyChanged(false)]
        public DeviceModelCapabilities CommonCapabilities { get; private set; }

        [NotifyPropertyChanged(false)]
        public DeviceModelCapabilities Capabilities { get; private set; }

        /// <summary>
        /// These id properties have private setters and are changed only through Load or the
        /// selection commands below.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int? ServerId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? EdgestreamRecordingGroupId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? EdgestreamStorageId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? MainstreamRecordingGroupId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? MainstreamStorageId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? FolderId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? SubstreamRecordingGroupId { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? SubstreamStorageId { get; private set; }


        [NotifyPropertyChanged(false), TrackChanges]
        public bool? SubStreamStorageStreamTypesAudio
        {
            get => _subStreamStorageStreamTypesAudio;
            set
            {
                // Update runs only when SetField reports a real change, so assigning the same
                // value does not refresh state.
                if (SetField(ref _subStreamStorageStreamTypesAudio, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool? SubStreamStorageStreamTypesVca
        {
            get => _subStreamStorageStreamTypesVca;
            set
            {
                if (SetField(ref _subStreamStorageStreamTypesVca, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool? SubStreamStorageStreamTypesMotion
        {
            get => _subStreamStorageStreamTypesMotion;
            set
            {
                if (SetField(ref _subStreamStorageStreamTypesMotion, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool? SubStreamStorageStreamTypesText
        {
            get => _subStreamStorageStreamTypesText;
            set
            {
                if (SetField(ref _subStreamStorageStreamTypesText, value))
                    Update();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get => _title;
            set
            {
                if (SetField(ref _title, value))
                    Update();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? VideoLostTime
        {
            get => _videoLostTime;
            set
            {
                if (SetField(ref _videoLostTime, value))
                    Update();
            }
        }

        /// <summary>
        /// Tracked like other fields, but Refresh forces it back to false before the baseline is
        /// reset, so each new selection starts with typed titles.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool UseDeviceTitle
        {
            get => _useDeviceTitle;
            set
            {
                if (SetField(ref _useDeviceTitle, value))
                    Update();
            }
        }

        #endregion
        #region Commands
        public ICommand ChangeFolderCommand { get; }

        public ICommand SelectEdgeStreamRecordingConfigCommand { get; }

        public ICommand SelectEdgeStreamStorageCommand { get; }

        public ICommand SelectRecordingConfigCommand { get; }

        public ICommand SelectStorageCommand { get; }

        public ICommand SelectSubstreamRecordingConfigCommand { get; }

        public ICommand SelectSubstreamStorageCommand { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }
        #endregion

        #region events

        private bool CanExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectEdgeStreamStorageCommand()
        {
            // Edge storage needs edge support on at least one channel and a single nonzero server,
            // because the storage picker is scoped to that server.
            return IsEdgeApplicable && CommonServerId != null && CommonServerId != 0;
        }

        private bool CanExecuteSelectRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectStorageCommand()
        {
            // CommonServerId is never 0 after Load, since zero servers are skipped; the extra
            // check still guards the server-scoped picker.
            return CommonServerId != null && CommonServerId != 0;
        }

        private bool CanExecuteSelectSubstreamRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectSubstreamStorageCommand()
        {
            return CommonServerId != null && CommonServerId != 0;
        }

        private void ExecuteChangeFolderCommand()
        {
            var model = this;
            // A null FolderId (mixed folders) opens the picker with id 0; FolderId changes only if
            // the picker reports a selection.
            var selectedId = FolderId.GetValueOrDefault();
            if (FolderHelper.SelectFolder(ref selectedId))
            {
                model.FolderId = selectedId;
            }

            Update();
        }

        private void ExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            // Mixed recording groups start the picker with Id 0; the group is assigned only when
            // the picker returns true.
            IResource rg = new Resource { Id = EdgestreamRecordingGroupId.GetValueOrDefault() };
            if (Utils.SelectRecordingConfig(ref rg))
            {
                EdgestreamRecordingGroupId = rg.Id;
            }

            Update();
        }

        private void ExecuteSelectEdgeStreamStorageCommand()
        {
            var storageId = EdgestreamStorageId.GetValueOrDefault();
            // Without a common server this returns before Update, leaving state as it was.
            if (CommonServerId == null)
            {
                return;
            }

            if (Utils.SelectServerStorageId(ref storageId, new ResourceContext { Server = new Server { Id = CommonServerId.Value } }))
            {
                EdgestreamStorageId = storageId;
            }

            Update();
        }

        private void ExecuteSelectRecordingConfigCommand()
        {
            IResource rg = new Resource { Id = MainstreamRecordingGroupId.GetValueOrDefault() };
            if (Utils.SelectRecordingConfig(ref rg))
            {
                MainstreamRecordingGroupId = rg.Id;
            }

            Update();
        }

        private void ExecuteSelectStorageCommand()
        {
            var storageId = MainstreamStorageId.GetValueOrDefault();
            if (CommonServerId == null)
            {
                return;
            }

            if (Utils.SelectServerStorageId(ref storageId, new ResourceContext { Server = new Server { Id = CommonServerId.Value } }))
            {
                MainstreamStorageId = storageId;
            }

            Update();
        }

        private void ExecuteSelectSubstreamRecordingConfigCommand()
        {
            IResource rg = new Resource { Id = SubstreamRecordingGroupId.GetValueOrDefault() };
            if (Utils.SelectRecordingConfig(ref rg))
            {
                SubstreamRecordingGroupId = rg.Id;
            }

            Update();
        }

        private void ExecuteSelectSubstreamStorageCommand()
        {
            var storageId = SubstreamStorageId.GetValueOrDefault();
            if (CommonServerId == null)
            {
                return;
            }

            if (Utils.SelectServerStorageId(ref storageId, new ResourceContext { Server = new Server { Id = CommonServerId.Value } }))
            {
                SubstreamStorageId = storageId;
            }

            Update();
        }

        private bool CanExecuteChangeFolderCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            // Cancel just reloads from the current grid selection, which drops edits and resets
            // tracking.
            Refresh();
        }

        private void GridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Apply is available only when a tracked property differs from the loaded baseline and
            // all validation rules pass.
            return IsEnabled && IsChanged && IsValid;
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteApplyCommand()
        {
            // Validation runs again at execution time, so invalid values are never written even if
            // command state is stale.
            if (!Validate())
                return;

            Apply();
            // Reloading after Apply makes the written values the new baseline and clears the
            // changed state.
            Refresh();
        }
        #endregion


    }
}

/*
 * Edits motion detector settings for every channel selected in the parent grid at once. On
 * construction and on each selection change, Refresh copies the selected rows and Load fills the
 * editor. Each setting takes the value all selected channels share, or null when they differ, and
 * the offered update modes come from the channels' device capabilities. Edits go through
 * change-tracked properties, and choosing an update mode also resets the minimal frame interval.
 * Apply writes the current values to every selected channel and reloads, Cancel only reloads, and
 * a helper maps server detector modes to editor update modes.
 */
using System.Collections.Generic;
using System.Linq;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids;
using CentralServer;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector
{
    class MotionDetectorEditorViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Owner whose ChannelsGridViewModel supplies the selection and raises
        /// SelectedItemsChanged.
        /// </summary>
        readonly MultipleChannelViewModel _parent;
        /// <summary>
        /// Snapshot of the grid selection taken by Refresh; Apply writes to exactly these items.
        /// </summary>
        readonly List<ChannelsGridItem> _items = new List<ChannelsGridItem>();
        MotionDetectorUpdateMode? _updateMode;
        int? _mdMinimalFrameInterval;
        int? _mdSensitivity;
        bool? _mdUseLowResolutionStream;
        /// <summary>
        /// Rebuilt by every Load call, so the choices always match the current selection's
        /// capabilities.
        /// </summary>
        readonly List<ILookupEntry<MotionDetectorUpdateMode>> _updateModes = new List<ILookupEntry<MotionDetectorUpdateMode>>();

        public MotionDetectorEditorViewModel(MultipleChannelViewModel parent)
        {
            _parent = parent;
            _parent.ChannelsGridViewModel.SelectedItemsChanged += GridViewModel_SelectedItemsChanged;
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // Loads the current selection immediately so the editor is populated before any
            // selection change occurs.
            Refresh();
        }

        /// <summary>
        /// False when the mode is mixed (null), Disabled or Hardware; only the remaining modes make
        /// sensitivity editable.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSensitivityApplicable =>
            UpdateMode.HasValue &&
            UpdateMode != MotionDetectorUpdateMode.Disabled &&
            UpdateMode != MotionDetectorUpdateMode.Hardware;

        void Apply()
        {
            foreach (var item in _items)
            {
                // IsChanged is a property of the editor, not of the item, so either every selected
                // channel is updated or none is.
                if (IsChanged)
                {
                    var channelVm = item.ChannelViewModel;
                    // The same four values go to each channel, including nulls for settings that
                    // were mixed at load time.
                    channelVm.SetMotionDetector(UpdateMode, MdMinimalFrameInterval, MdSensitivity, MdUseLowResolutionStream);
                    channelVm.Update();
                }
            }
        }

        void Load(IList<ChannelViewModel> channels)
        {
            // With no channels, first is null and every derived setting below becomes null.
            var first = channels.FirstOrDefault();

            // A setting is shown only when every channel agrees; e.g. sensitivities 50 and 70 give
            // null, meaning mixed.
            var mode = first != null && channels.All(x => x.MdMode == first.MdMode)
                    ? (MotionDetectorModes?) first.MdMode
                    : null;
            var minimalFrameInterval = first != null && channels.All(x => x.MdMinimalFrameInterval == first.MdMinimalFrameInterval)
                    ? (int?) first.MdMinimalFrameInterval
                    : null;
            var sensitivity = first != null && channels.All(x => x.MdSensitivity == first.MdSensitivity)
                    ? (int?) first.MdSensitivity
                    : null;
            var resolutionMode = first != null && channels.All(x => x.MdUseLowResolutionStream == first.MdUseLowResolutionStream)
                    ? (bool?) first.MdUseLowResolutionStream
                    : null;

            var capabilities = (DeviceModelCapabilities)0;
            // Starts with all bits set so the AND below keeps only flags every device has; if
            // every DeviceModel is null it stays all ones.
            var commonCapabilities = (DeviceModelCapabilities)~0;
            foreach (var channel in channels)
            {
                var deviceModel = channel.DeviceModel;
                // Channels without a device model contribute to neither the union nor the
                // intersection.
                if (deviceModel == null)
                    continue;
                // Union: a flag set on any device. Intersection: a flag set on all devices with a
                // model.
                capabilities |= deviceModel.Capabilities;
                commonCapabilities &= deviceModel.Capabilities;
            }
            Capabilities = capabilities;
            CommonCapabilities = commonCapabilities;

            // Disabled and the two software modes are always offered; hardware-related modes
            // depend on the capabilities.
            _updateModes.Clear();
            _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.Disabled, Utils.GetDisplayName(MotionDetectorUpdateMode.Disabled)));
            if (Capabilities.HasFlag(DeviceModelCapabilities.MotionDetectorEmbedded))
            {
                // Every device has an embedded detector, so pure Hardware mode is offered.
                if (CommonCapabilities.HasFlag(DeviceModelCapabilities.MotionDetectorEmbedded))
                {
                    _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.Hardware, Utils.GetDisplayName(MotionDetectorUpdateMode.Hardware)));
                }
                else
                {
                    // Only some devices have an embedded detector, e.g. one camera with and one
                    // without, so the combined hardware-or-software modes are offered instead.
                    _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance, Utils.GetDisplayName(MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance)));
                    _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy, Utils.GetDisplayName(MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy)));
                }
            }
            _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.SoftwareHighPerformance, Utils.GetDisplayName(MotionDetectorUpdateMode.SoftwareHighPerformance)));
            _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.SoftwareHighAccuracy, Utils.GetDisplayName(MotionDetectorUpdateMode.SoftwareHighAccuracy)));
                
            MotionDetectorUpdateMode? updateMode;
            if (!mode.HasValue)
                updateMode = default(MotionDetectorUpdateMode?);
            else if (!mode.Value.TryConvertToMotionDetectorUpdateMode(out var converted))
                updateMode = null;
            else updateMode = converted;
            // UpdateMode is assigned first because its setter overwrites MdMinimalFrameInterval;
            // the loaded interval is then set afterwards and wins.
            UpdateMode = updateMode;
            MdMinimalFrameInterval = minimalFrameInterval;
            MdSensitivity = sensitivity;
            MdUseLowResolutionStream = resolutionMode;
        }

        void Refresh()
        {
            _items.Clear();
            _items.AddRange(_parent.ChannelsGridViewModel.GetSelectedItems());
            var selectedItems = _items.Select(x => x.ChannelViewModel).ToList();
            Load(selectedItems);
            // Called after Load so the freshly loaded values become the baseline that change
            // tracking and TryGetOriginalValue compare against.
            ResetChanges();
            // Re-raises property notifications for the whole editor, including the non-notifying
            // properties above.
            this.NotifyProperties(true);

            Update();
        }

        /// <summary>
        /// Применяется на множестве каналов?
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsMultiple => _items.Count > 1;

        [NotifyPropertyChanged(false)]
        public int ItemCount => _items.Count;

        [NotifyPropertyChanged(false)]
        public bool IsEnabled => true;

        [NotifyPropertyChanged(false)]
        public DeviceModelCapabilities CommonCapabilities { get; private set; }

        [NotifyPropertyChanged(false)]
        public DeviceModelCapabilities Capabilities { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public MotionDetectorUpdateMode? UpdateMode
        {
            get 
            {
                return _updateMode;
            }
            set
            {
                // The follow-up logic runs only when the value actually changes, so reassigning
                // the same mode leaves the interval alone.
                if (SetField(ref _updateMode, value))
                {
                    if (value.HasValue)
                    {
                        switch (value.Value)
                        {
                            // None and Hardware restore the interval that was loaded rather than
                            // applying a default.
                            case MotionDetectorUpdateMode.None:
                                if (TryGetOriginalValue(nameof(MdMinimalFrameInterval), out var mdMinimalFrameIntervalNone))
                                {
                                    MdMinimalFrameInterval = (int?)mdMinimalFrameIntervalNone;
                                }
                                break;
                            // Each remaining mode replaces the interval with the default for the
                            // matching server mode; the software modes use the
                            // hardware-or-software defaults.
                            case MotionDetectorUpdateMode.Disabled:
                                MdMinimalFrameInterval = CsObjectHelpers.GetDefaultMDMinimalFrameInterval(MotionDetectorModes.Disabled);
                                break;
                            case MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance:
                                MdMinimalFrameInterval = CsObjectHelpers.GetDefaultMDMinimalFrameInterval(MotionDetectorModes.HardwareOrSoftwareHighPerformance);
                                break;
                            case MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy:
                                MdMinimalFrameInterval = CsObjectHelpers.GetDefaultMDMinimalFrameInterval(MotionDetectorModes.HardwareOrSoftwareHighAccuracy);
                                break;
                            case MotionDetectorUpdateMode.Hardware:
                                if (TryGetOriginalValue(nameof(MdMinimalFrameInterval), out var mdMinimalFrameIntervalHw))
                                {
                                    MdMinimalFrameInterval = (int?)mdMinimalFrameIntervalHw;
                                }
                                break;
                            case MotionDetectorUpdateMode.SoftwareHighPerformance:
                                MdMinimalFrameInterval = CsObjectHelpers.GetDefaultMDMinimalFrameInterval(MotionDetectorModes.HardwareOrSoftwareHighPerformance);
                                break;
                            case MotionDetectorUpdateMode.SoftwareHighAccuracy:
                                MdMinimalFrameInterval = CsObjectHelpers.GetDefaultMDMinimalFrameInterval(MotionDetectorModes.HardwareOrSoftwareHighAccuracy);
                                break;
                            // Any value outside the listed modes is rejected.
                            default:
                                throw new System.ArgumentOutOfRangeException();
                        }
                    }

                    // Runs after the interval has been adjusted, so it sees the mode and interval
                    // together.
                    Update();
                }
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? MdMinimalFrameInterval
        {
            get { return _mdMinimalFrameInterval; }
            set { SetField2(ref _mdMinimalFrameInterval, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? MdSensitivity
        {
            get { return _mdSensitivity; }
            set
            {
                // Values above 1000 are rejected by throwing; null and values up to 1000 pass.
                if (value > 1000)
                    throw new System.Exception("!@#@!#@!#");
                SetField2(ref _mdSensitivity, value);
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? MdSensitivity2
        {
            get { return _mdSensitivity; }
            set { SetField2(ref _mdSensitivity, value); }
        }


        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool? MdUseLowResolutionStream
        {
            get { return _mdUseLowResolutionStream; }
            set { SetField2(ref _mdUseLowResolutionStream, value); }
        }

        /// <summary>
        /// Exposes the live list, so its contents change whenever Load runs.
        /// </summary>
        public IList<ILookupEntry<MotionDetectorUpdateMode>> UpdateModes => _updateModes;

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        bool CanExecuteApplyCommand()
        {
            // Apply is enabled only after an edit has been made and the current values are valid.
            return IsEnabled && IsChanged && IsValid;
        }

        bool CanExecuteCancelCommand()
        {
            return true;
        }

        void ExecuteApplyCommand()
        {
            // If validation fails, nothing is written and the pending edits are kept.
            if (!Validate())
                return;
            
            Apply();
            // Reloads from the channels after writing, so the written values become the new
            // baseline and IsChanged clears.
            Refresh();
        }

        void ExecuteCancelCommand()
        {
            // Discards edits by reloading the values from the selected channels.
            Refresh();
        }

        void GridViewModel_SelectedItemsChanged(object sender, System.EventArgs e)
        {
            // A new selection replaces the editor contents and drops any unapplied edits.
            Refresh();
        }
    }
    public static class MotionDetectorUpdateModeHelper
    {
        /// <summary>
        /// Returns false with None for any server mode not listed, which Load treats as a mixed or
        /// unknown mode.
        /// </summary>
        public static bool TryConvertToMotionDetectorUpdateMode(this CentralServer.MotionDetectorModes mode, out MotionDetectorUpdateMode converted)
        {
            switch (mode)
            {
                case MotionDetectorModes.Disabled:
                    converted = MotionDetectorUpdateMode.Disabled;
                    return true;
                case MotionDetectorModes.Hardware:
                    converted = MotionDetectorUpdateMode.Hardware;
                    return true;
                // The combined server modes are shown as their software-only editor counterparts,
                // not as the hardware-or-software entries.
                case MotionDetectorModes.HardwareOrSoftwareHighPerformance:
                    converted = MotionDetectorUpdateMode.SoftwareHighPerformance;
                    return true;
                case MotionDetectorModes.HardwareOrSoftwareHighAccuracy:
                    converted = MotionDetectorUpdateMode.SoftwareHighAccuracy;
                    return true;
                default:
                    converted = MotionDetectorUpdateMode.None;
                    return false;
            }
        }
    }
}

/*
 * Edits a device channel's video analytics settings: the detector choice, its tuning values,
 * object classes, size limits, metadata switches and free-form detector options. Load fetches the
 * detector catalogue, first a shared default list cached per DataManager and then one for the
 * channel's own server, and fills the bound properties from the channel's JSON configuration.
 * Later edits rebuild a VcaConfiguration through GenerateVcaConfiguration. Save writes that
 * configuration and the enable flags back to the channel. Changing Detector reruns
 * UpdateSelectedDetector, which refreshes the selected detector's options, the class list, the
 * warning text and any missing defaults.
 */
using Garvanex.Controls.UserControls;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Data.VideoAnalytics.ZoneCounters;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.GenericEditor;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using JsonSubTypes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class VideoAnalyticsDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, VideoAnalyticsViewModel.IVideoOverlaysSource
    {
        /// <summary>
        /// Placeholder entry with an empty key that heads the detector list. Many checks treat
        /// Detector equal to this key as "no detector chosen".
        /// </summary>
        private static readonly LookupEntry<string> NoneLookupEntry = new LookupEntry<string>("", Resources.None);
        private TokenItem[] _classes;
        private int? _confidenceThreshold;
        private int? _detectionInterval;
        private string _detector;
        /// <summary>
        /// Name of the detector to pick when the engine is switched on with nothing selected, and
        /// whose options supply fallback defaults.
        /// </summary>
        private readonly string DefaultDetector;
        /// <summary>
        /// Options of the detector currently named by Detector, or null when the catalogue has no
        /// entry with that name. Most validation rules are skipped while this is null.
        /// </summary>
        private DetectorOptions _detectorOptions;
        private bool _isCameraMetadataEnabled;
        private bool _isEnabled;
        private bool _isExtenalMetadataEnabled;
        private bool _isExternalServiceMetadataEnabled;
        /// <summary>
        /// Marked for change tracking so that edits made only through the options editor still
        /// count as a change, since they never pass through a tracked property.
        /// </summary>
        [TrackChanges]
        private bool _isOptionsChanged;
        private bool _isVideoAnalyticsEngineEnabled;
        private int? _maxObjectHeight;
        private int? _maxObjectWidth;
        private int? _objectLossTimeout;
        private int? _objectSimilarityThreshold;
        /// <summary>
        /// Per-group detector option values, keyed by option group name. Each value is a
        /// name-to-value dictionary, as filled in by ExecuteEditDetectorOptionsCommand.
        /// </summary>
        private Dictionary<string, object> _options;
        /// <summary>
        /// Serialized snapshot of _options taken at Load. Later edits are compared against it to
        /// decide whether the options really changed.
        /// </summary>
        private string _optionsJson;
        private ChannelViewModel _parent;
        private bool _pushVcaSamples;
        private CentralServer.DeviceChannel _resource;
        /// <summary>
        /// Catalogue fetched for the channel's own server. It is null until ReadVcaOptions
        /// finishes.
        /// </summary>
        private Data.VideoAnalytics.Response _response;
        private int? _sceneDynamics;
        private UiCache _uiCache;
        private bool _useSubstream;
        /// <summary>
        /// Configuration parsed from the channel at Load, or generated from defaults. Its zone
        /// counter settings are carried into every regenerated configuration.
        /// </summary>
        private VcaConfiguration _vcaConfiguration;
        /// <summary>
        /// Static, so shared by all instances. Records which DataManager _defaultResponse was
        /// fetched from, so the catalogue is fetched again only when the session's DataManager
        /// changes.
        /// </summary>
        private static DataManager _dataManager;
        private static Data.VideoAnalytics.Response _defaultResponse;
        private DetectorOptions _defaultDetectorOptions;

        public VideoAnalyticsDetailViewModel()
        {
            // Starts with an empty array so GenerateVcaConfiguration can project Classes even
            // before Load assigns it.
            _classes = Array.Empty<TokenItem>();
            DefaultDetector = "MobileNetV2";
            EditDetectorOptionsCommand = new HardCommand(ExecuteEditDetectorOptionsCommand, CanExecuteEditDetectorOptionsCommand);
            ConfigureCommand = new HardCommand(ExecuteConfigureCommand, CanExecuteConfigureCommand);
            SelectMaximumSizeCommand = new HardCommand(ExecuteSelectMaximumSizeCommand, CanExecuteSelectMaximumSizeCommand);
            // Passes when the catalogue is not loaded yet, when the engine is off, or when
            // Detector matches a key in the lookup list. That list always contains the empty None
            // key.
            AddValidationRule(() => Detector, () => this, x => (AvailableDetectors == null) || (!IsVideoAnalyticsEngineEnabled || Detectors.Any(p => p.Key == Detector)), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Error);
            // With the engine on, leaving the None entry selected is an error.
            AddValidationRule(() => Detector, () => this, x => !IsVideoAnalyticsEngineEnabled || (Detector != NoneLookupEntry.Key), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            // The message is rebuilt from the same response GetResponse picks for the warning, so
            // it lists the same missing requirements.
            AddValidationRule(() => Detector, () => this, x => (_detectorOptions == null) || (!IsVideoAnalyticsEngineEnabled || _detectorOptions.IsSupported), x => string.Format(ComposeUnsupportedMessage(GetResponse(), Detector)), ValidationSeverity.Error);
            // Every selected class must still be offered by the current detector. After switching
            // detectors, a class the new one lacks makes the field invalid.
            AddValidationRule(() => Classes, () => this, x => (_detectorOptions == null) || ((Classes != null) && Classes.All(c => AvailableClasses.Contains(c))), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => DetectionInterval, () => this, x => (_detectorOptions == null) || (DetectionInterval.HasValue && DetectionInterval.Value.IsInRange(1, 8000)), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 1, 8000), ValidationSeverity.Error);
            // The limits come from the selected detector, and the message shows them divided by
            // 1000. For example, limits of 1000 and 60000 appear as 1 to 60.
            AddValidationRule(() => ObjectLossTimeout, () => this, x => (_detectorOptions == null) || (ObjectLossTimeout.HasValue && ObjectLossTimeout.Value.IsInRange(_detectorOptions.ObjectLossTimeoutMin, _detectorOptions.ObjectLossTimeoutMax)), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, _detectorOptions.ObjectLossTimeoutMin / 1000.0, _detectorOptions.ObjectLossTimeoutMax / 1000.0), ValidationSeverity.Error);
            AddValidationRule(() => MaximumObjectWidth, () => this, x => (_detectorOptions == null) || (MaximumObjectWidth.HasValue && MaximumObjectWidth.Value.IsInRange(1, 100)), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 1, 100), ValidationSeverity.Error);
            AddValidationRule(() => MaximumObjectHeight, () => this, x => (_detectorOptions == null) || (MaximumObjectHeight.HasValue && MaximumObjectHeight.Value.IsInRange(1, 100)), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 1, 100), ValidationSeverity.Error);
            // Shows the detector warning as a non-blocking warning, and only while the engine is
            // enabled.
            AddValidationRule(() => this, x => (x.Warning == null) || !IsVideoAnalyticsEngineEnabled, x => x.Warning, ValidationSeverity.Warning);
            // Starts with just the None entry. SetDetectorOptions replaces the list once a
            // catalogue arrives.
            Detectors = new BindingList<LookupEntry<string>>
            {
                NoneLookupEntry
            };
            AvailableClasses = new BindingList<TokenItem>();
        }

        public BindingList<TokenItem> AvailableClasses { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public TokenItem[] Classes
        {
            get => _classes;
            // Change tracking compares whole arrays through the EqualityComparer named in the
            // attribute.
            set => SetField2(ref _classes, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? ConfidenceThreshold
        {
            get => _confidenceThreshold;
            set => SetField2(ref _confidenceThreshold, value);
        }

        [NotifyPropertyChanged(false)]
        public ICommand ConfigureCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? DetectionInterval
        {
            get => _detectionInterval;
            set => SetField2(ref _detectionInterval, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Detector
        {
            get => _detector;
            set
            {
                // Work runs only when the value actually changes. Assigning the same name again
                // does not refresh the detector options.
                if (SetField(ref _detector, value))
                {
                    // Must run before Update so that validation and HasOptions see the options of
                    // the new detector.
                    UpdateSelectedDetector();
                    Update();
                }
            }
        }

        public BindingList<LookupEntry<string>> Detectors { get; set; }

        [NotifyPropertyChanged(false)]
        public bool HasOptions => _detectorOptions != null;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsVideoAnalyticsEngineEnabled
        {
            get => _isVideoAnalyticsEngineEnabled;
            set
            {
                if (!SetField2(ref _isVideoAnalyticsEngineEnabled, value))
                {
                    return;
                }

                // Auto-selection happens only for a real user toggle after loading, not while Load
                // restores state, and only when no detector is chosen yet.
                if (value && IsLoaded && Detector == NoneLookupEntry.Key)
                {
                    // Falls back to the None key when the catalogue lacks the default detector,
                    // which leaves the not-selected validation error in place.
                    Detector = AvailableDetectors?.FirstOrDefault(x => string.Equals(x.DetectorName, DefaultDetector))?.DetectorName ?? NoneLookupEntry.Key;
                }
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsCameraMetadataEnabled
        {
            get => _isCameraMetadataEnabled;
            set => SetField2(ref _isCameraMetadataEnabled, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsExtenalMetadataEnabled
        {
            get => _isExtenalMetadataEnabled;
            set => SetField2(ref _isExtenalMetadataEnabled, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsExternalServiceMetadataEnabled
        {
            get => _isExternalServiceMetadataEnabled;
            set => SetField2(ref _isExternalServiceMetadataEnabled, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? MaximumObjectHeight
        {
            get => _maxObjectHeight;
            set => SetField2(ref _maxObjectHeight, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? MaximumObjectWidth
        {
            get => _maxObjectWidth;
            set => SetField2(ref _maxObjectWidth, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? ObjectLossTimeout
        {
            get => _objectLossTimeout;
            set => SetField2(ref _objectLossTimeout, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? ObjectSimilarityThreshold
        {
            get => _objectSimilarityThreshold;
            set => SetField2(ref _objectSimilarityThreshold, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? SceneDynamics
        {
            get => _sceneDynamics;
            set => SetField2(ref _sceneDynamics, value);
        }

        [NotifyPropertyChanged(false)]
        public ICommand SelectMaximumSizeCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool UseSubstream
        {
            get => _useSubstream;
            set => SetField2(ref _useSubstream, value);
        }

        [NotifyPropertyChanged(false)]
        public string Warning { get; private set; }

        /// <summary>
        /// Full catalogue from the last SetDetectorOptions call. It is null until a catalogue with
        /// detector entries has been received.
        /// </summary>
        private DetectorOptions[] AvailableDetectors { get; set; }

        [TrackChanges]
        private ZoneCounterConfig ZoneConfig => _vcaConfiguration?.ZoneCounterConfig;

        public ICommand EditDetectorOptionsCommand { get; }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // The resource is cast without a check, so this view model only handles DeviceChannel
            // objects.
            _resource = (CentralServer.DeviceChannel)resource;
            _response = null;
            // The default catalogue is read synchronously first, so the detector list and
            // _defaultDetectorOptions exist before the configuration is applied below.
            ReadDefaultVcaOptions();
            // ReadVcaOptions is async void, so Load does not wait for it. For channels on another
            // server it finishes later and calls UpdateSelectedDetector and Update again. For
            // server id 0 or the current server it completes before returning, because nothing is
            // awaited.
            ReadVcaOptions(_parent?.CancellationToken ?? CancellationToken.None);
            // The engine counts as enabled when any one of the three engine flags is set.
            IsVideoAnalyticsEngineEnabled = _resource.VideoAnalyticsEnabled.HasAnyFlag(
                CentralServer.DeviceChannel.VideoAnalyticsFlags.Garvanex_Vca |
                CentralServer.DeviceChannel.VideoAnalyticsFlags.CloudConnector_Vca |
                CentralServer.DeviceChannel.VideoAnalyticsFlags.Ava300);
            IsCameraMetadataEnabled = _resource.VideoAnalyticsEnabled.HasFlag(CentralServer.DeviceChannel.VideoAnalyticsFlags.CameraMetadata);
            IsExtenalMetadataEnabled = _resource.VideoAnalyticsEnabled.HasFlag(CentralServer.DeviceChannel.VideoAnalyticsFlags.ExternalMetadata);
            IsExternalServiceMetadataEnabled = _resource.VideoAnalyticsEnabled.HasFlag(CentralServer.DeviceChannel.VideoAnalyticsFlags.ExternalServiceMetadata);
            try
            {
                // Any exception while parsing is treated the same as having no configuration.
                _vcaConfiguration = !string.IsNullOrWhiteSpace(_resource.VideoAnalyticsConfig) ? SafeDeserialize<VcaConfiguration>(_resource.VideoAnalyticsConfig) : null;
            }
            catch
            {
                _vcaConfiguration = null;
            }

            // Assigning Detector here runs UpdateSelectedDetector, so _detectorOptions matches the
            // stored detector before ObjectLossTimeout and SceneDynamics are derived below.
            Detector = _vcaConfiguration?.DetectorName ?? NoneLookupEntry.Key;
            if (_vcaConfiguration == null)
            {
                UseSubstream = true;
                DetectionInterval = 500;
                ObjectLossTimeout = _detectorOptions?.ObjectLossTimeoutDefault ?? _defaultDetectorOptions?.ObjectLossTimeoutDefault;
                ObjectSimilarityThreshold = 85;
                ConfidenceThreshold = 70;
                SceneDynamics = 4;
                Classes = Array.Empty<TokenItem>();
                MaximumObjectWidth = 50;
                MaximumObjectHeight = 50;
                // GenerateVcaConfiguration always returns a new object, so the block below always
                // runs afterwards. These defaults are then read back through that generated
                // configuration.
                _vcaConfiguration = GenerateVcaConfiguration();
            }
            _uiCache = new UiCache();
            if (_vcaConfiguration != null)
            {
                UseSubstream = _vcaConfiguration.UseSubstream ?? false;
                DetectionInterval = _vcaConfiguration.DetectionInterval;
                ObjectLossTimeout = _vcaConfiguration.ObjectLossTimeout;
                ObjectSimilarityThreshold = _vcaConfiguration.ObjectSimilarityThreshold;
                ConfidenceThreshold = _vcaConfiguration.ConfidenceThreshold;
                // Maps the stored speed threshold back to the 1–7 scene scale, then reverses it.
                // With detector limits 0 and 60, a threshold of 50 scales to 6, inverts to 2, and
                // 2.5 truncates to 2. Adding 0.5 before the cast rounds non-negative results to
                // the nearest integer.
                SceneDynamics = _vcaConfiguration.ObjectSpeedThreshold.HasValue ? (int)(Invert(ChangeScale(_vcaConfiguration.ObjectSpeedThreshold.Value, _detectorOptions?.ObjectSpeedThresholdMin ?? 0, _detectorOptions?.ObjectSpeedThresholdMax ?? 0, 1, 7), 1, 7) + 0.5) : 4;
                Classes = (_vcaConfiguration.Classes ?? Array.Empty<Class>()).Select(item => new TokenItem(item.Id, item.Title)).ToArray();
                MaximumObjectWidth = _vcaConfiguration.MaxObjectWidth;
                MaximumObjectHeight = _vcaConfiguration.MaxObjectHeight;
                // Works on a deep copy, so the size dialog does not change the parsed
                // configuration's cache in place.
                _uiCache = _vcaConfiguration.UiCache?.DeepClone() ?? new UiCache();
            }
            // Fills any value the stored configuration left empty.
            ApplyDefaults();
            _options = _vcaConfiguration?.Options;
            // Taken after _options is set, as the baseline for the comparison in
            // ExecuteEditDetectorOptionsCommand.
            _optionsJson = JsonConvert.SerializeObject(_options);
            // Cleared before ResetChanges, once every field above has been assigned, so loading
            // itself does not appear as an edit.
            _isOptionsChanged = false;
            ResetChanges();
            Update();
        }

        /// <summary>
        /// Fills only empty values and never overwrites ones already set. The ObjectLossTimeout
        /// default comes from the selected detector, or else from the default detector. It stays
        /// null when neither is known.
        /// </summary>
        private void ApplyDefaults()
        {
            if (!DetectionInterval.HasValue)
            {
                DetectionInterval = 500;
            }
            if (!ObjectLossTimeout.HasValue)
            {
                ObjectLossTimeout = _detectorOptions?.ObjectLossTimeoutDefault ?? _defaultDetectorOptions?.ObjectLossTimeoutDefault;
            }
            if (!ObjectSimilarityThreshold.HasValue)
            {
                ObjectSimilarityThreshold = 85;
            }
            if (!ConfidenceThreshold.HasValue)
            {
                ConfidenceThreshold = 70;
            }
            if (!SceneDynamics.HasValue)
            {
                SceneDynamics = 4;
            }
            if (!MaximumObjectWidth.HasValue)
            {
                MaximumObjectWidth = 50;
            }
            if (!MaximumObjectHeight.HasValue)
            {
                MaximumObjectHeight = 50;
            }
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            // Nothing is written back unless a tracked value changed.
            if (!IsChanged)
            {
                return;
            }
            var channel = (CentralServer.DeviceChannel)resource;
            // The configuration is rebuilt from the current properties rather than taken from
            // _vcaConfiguration.
            var vcaConfiguration = GenerateVcaConfiguration();
            if (vcaConfiguration != null)
            {
                var videoAnalyticsConfig = JsonConvert.SerializeObject(vcaConfiguration, Formatting.None);
                channel.VideoAnalyticsConfig = videoAnalyticsConfig;
            }
            // The selected detector's engine flag is converted to the channel flag type by its
            // numeric value. It is None when no detector options are known.
            var flags = (CentralServer.DeviceChannel.VideoAnalyticsFlags)(_detectorOptions?.EngineFlag ?? DetectorOptions.EngineFlags.None);
            
            var enabled = CentralServer.DeviceChannel.VideoAnalyticsFlags.None;
            if (IsVideoAnalyticsEngineEnabled)
            {
                // The engine flag is added to the enabled set only when the engine is on.
                enabled |= flags;
            }
            if (IsCameraMetadataEnabled)
            {
                enabled |= CentralServer.DeviceChannel.VideoAnalyticsFlags.CameraMetadata;
            }
            if (IsExtenalMetadataEnabled)
            {
                enabled |= CentralServer.DeviceChannel.VideoAnalyticsFlags.ExternalMetadata;
            }
            if (IsExternalServiceMetadataEnabled)
            {
                enabled |= CentralServer.DeviceChannel.VideoAnalyticsFlags.ExternalServiceMetadata;
            }
            channel.VideoAnalyticsEnabled = enabled;
            // The selected engine is recorded even when the engine is disabled, so the detector
            // choice is kept.
            channel.SelectedVideoAnalyticsEngines = flags;
            // Event synchronization for this channel is queued on the parent's OnApply list rather
            // than run during Save.
            ParentViewModel.OnApply.Add(() => SynchronizeEvents(resource.Id));
        }

        void VideoAnalyticsViewModel.IVideoOverlaysSource.Save(VideoAnalyticsViewModel model)
        {
            // Hands over the current _vcaConfiguration instance itself for the overlay editor to
            // update, then revalidates.
            model.UpdateVcaConfiguration(_vcaConfiguration);
            Update();
        }

        bool VideoAnalyticsViewModel.IVideoOverlaysSource.Load(VideoAnalyticsViewModel model)
        {
            // Returns false to tell the overlay model there is nothing to load before Load has
            // run.
            if (_vcaConfiguration == null)
            {
                return false;
            }
            // A fresh configuration is built so the overlay editor starts from the current,
            // possibly unsaved, property values.
            var vcaConfiguration = GenerateVcaConfiguration();
            model.NewItemTypes.Add(VideoOverlayItemType.MaxObjectRectangle);
            model.NewItemTypes.Add(VideoOverlayItemType.MinObjectRectangle);
            model.LoadVcaConfiguration(vcaConfiguration);
            return true;
        }

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            // The parent is cast without a check. Its cancellation token is used by Load for the
            // per-server catalogue request.
            _parent = (ChannelViewModel)viewModel;
        }

        private bool CanExecuteConfigureCommand()
        {
            return true;
        }

        private bool CanExecuteEditDetectorOptionsCommand()
        {
            // Enabled only when the selected detector defines option groups.
            return _detectorOptions?.Options != null;
        }

        private bool CanExecuteSelectMaximumSizeCommand()
        {
            return true;
        }

        /// <summary>
        /// Linear remap of value from the range min–max to newMin–newMax. For example, 4 on 1–7
        /// mapped to 0–60 gives scale 0.5 and result 30. Values outside the source range map
        /// outside the target range.
        /// </summary>
        private double ChangeScale(double value, double min, double max, double newMin, double newMax)
        {
            var scale = (value - min) / (max - min);
            return newMin + scale * (newMax - newMin);
        }

        private void ExecuteEditDetectorOptionsCommand()
        {
            // _detectorOptions is dereferenced directly. The command's CanExecute only allows this
            // call when it and its Options are non-null.
            var optionsList = _detectorOptions.Options;
            if (optionsList == null)
            {
                return;
            }
            var defaultOptions = new Dictionary<string, Dictionary<string, object>>();
            foreach (var options in optionsList)
            {
                // Starts from the stored values for this group, or an empty dictionary.
                var defaults = (_options?.GetValueOrDefault(options.Name)) ?? new Dictionary<string, object>();
                // The JSON round trip gives the editor its own copy, so cancelling leaves _options
                // untouched.
                var dictOptions = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(defaults));
                foreach (var item in options.Items)
                {
                    // Options the stored values lack take the item default. For example, stored
                    // {"a":1} with items a and b (default 2) becomes {"a":1,"b":2}.
                    if (!dictOptions.ContainsKey(item.Name))
                    {
                        dictOptions[item.Name] = item.Default;
                    }
                }
                defaultOptions[options.Name] = dictOptions;
            }
            var editor = new OptionsEditor();
            // The accepted values are read back from defaultOptions, so the editor is expected to
            // change those dictionaries in place.
            if (!editor.EditOptions(optionsList, defaultOptions))
            {
                return;
            }
            if (_options == null)
            {
                _options = new Dictionary<string, object>();
            }
            foreach (var options in optionsList)
            {
                // Only groups the current detector defines are replaced. Groups stored for other
                // names stay in _options.
                _options[options.Name] = defaultOptions[options.Name];
            }
            var optionsJson = JsonConvert.SerializeObject(_options);
            // Compared with the Load snapshot, so editing values and then restoring them clears
            // the flag again.
            _isOptionsChanged = optionsJson != _optionsJson;
            Update();
        }

        private void ExecuteSelectMaximumSizeCommand()
        {
            // Stops without showing the dialog when the renderer check fails.
            if (!Utils.ValidateVideoRenderer())
            {
                return;
            }
            using (var videoSource = new VideoSource())
            {
                var connectionArgs = Globals.CurrentSession.Connection.GetConnectionArgs();
                // Uses the backing field, so the preview follows the current UseSubstream choice
                // even before saving.
                var substreamMode = _useSubstream ? Clt.SubstreamMode.Substream1 : Clt.SubstreamMode.Master;
                var errorCode = videoSource.Connect(_resource.Id, substreamMode, connectionArgs);
                if (errorCode != 0)
                {
                    // A connect failure only shows a warning. The dialog is still opened below.
                    DialogUtils.ShowWarning(CentralServer.CSException.GetErrorMessage(errorCode));
                }
                var view = new VideoOverlaySimpleView();
                // Percent values become fractions of the frame. For example, 50 becomes 0.5, and
                // an empty value counts as 50.
                var relativeSize = new SharpDX.Size2F((MaximumObjectWidth ?? 50) / 100f, (MaximumObjectHeight ?? 50) / 100f);
                // Without a cached rectangle, the location is half the size on each axis, for
                // example 0.25, 0.25 at 50%.
                var relativeLocation = new SharpDX.Vector2(relativeSize.Width / 2f, relativeSize.Height / 2f);
                if (_uiCache.MaxObjectRectangle != null)
                {
                    // A rectangle placed earlier keeps its position. Its size still comes from the
                    // current percent values.
                    relativeLocation = new SharpDX.Vector2((float)_uiCache.MaxObjectRectangle.Value.X, (float)_uiCache.MaxObjectRectangle.Value.Y);
                }
                
                var videoOverlayData = new VideoOverlayData();
                var line = new GarvanexMaximumObjectSizeRectangle
                {
                    SceneData = videoOverlayData,
                    IsRemovable = false,
                    RelativeLocation = relativeLocation,
                    RelativeSize = relativeSize
                };
                videoOverlayData.Items.Add(line);
                // The overlay view model gets an empty channel object. The video comes from the
                // videoSource connected above.
                var viewModel = new VideoOverlayViewModel(new CentralServer.DeviceChannel(), videoSource, null, () => true)
                {
                    VideoOverlayData = videoOverlayData
                };
                view.ViewModel = new VideoOverlayWrappedViewModel(viewModel)
                {
                    Caption = Resources.VideoAnalyticsDetailViewModel_MaximumObjectSize,
                    IconBitmap = Images.icon_16_vca,
                };
                // The dialog result is cast to bool directly, so it is expected to be a non-null
                // bool.
                if ((bool)DialogUtils.ShowDialogView(view))
                {
                    // The rectangle is cached so that the next dialog reopens at the same spot.
                    _uiCache.MaxObjectRectangle = new Data.VideoAnalytics.Rectangle
                    {
                        X = line.RelativeLocation.X,
                        Y = line.RelativeLocation.Y,
                        Width = line.RelativeSize.Width,
                        Height = line.RelativeSize.Height,
                    };
                    // Fractions become whole percentages, for example 0.374 × 100 rounds to 37.
                    MaximumObjectWidth = (int)Math.Round(line.RelativeSize.Width * 100);
                    MaximumObjectHeight = (int)Math.Round(line.RelativeSize.Height * 100);
                }
            }
        }

        private Dictionary<string, object> GenerateOptions()
        {
            // Returns the live dictionary, not a copy, so the generated configuration shares it
            // with this view model.
            return _options;
        }

        private VcaConfiguration GenerateVcaConfiguration()
        {
            // Works on a clone with Classes cleared, so the stored detector options omit the class
            // catalogue but the selected detector's own options stay unchanged.
            var detectorOptions = _detectorOptions?.Clone();
            if (detectorOptions != null)
            {
                detectorOptions.Classes = null;
            }
            // Zone counter settings are not edited here, so they are passed through from the
            // loaded configuration.
            var zoneConfig = _vcaConfiguration?.ZoneCounterConfig;
            // Converts the 1–7 scene value to the detector's speed range, which is the reverse of
            // the mapping in Load. With limits 0 and 60, SceneDynamics 2 inverts to 6, scales to
            // 50 and becomes 50. It is null when no detector options are known.
            var objectSpeedThreshold = detectorOptions != null ? (int)(ChangeScale(Invert(SceneDynamics ?? 4, 1, 7), 1, 7, detectorOptions.ObjectSpeedThresholdMin, detectorOptions.ObjectSpeedThresholdMax) + 0.5) : new int?();
            return new VcaConfiguration
            {
                DetectorName = Detector,
                UseSubstream = UseSubstream,
                DetectionInterval = DetectionInterval,
                Classes = Classes.Select(x => new Class
                {
                    Id = (string)x.Id,
                    Title = x.Title
                }).ToArray(),
                ObjectLossTimeout = ObjectLossTimeout,
                ObjectSpeedThreshold = objectSpeedThreshold,
                ObjectSimilarityThreshold = ObjectSimilarityThreshold,
                ConfidenceThreshold = ConfidenceThreshold,
                MaxObjectWidth = MaximumObjectWidth,
                MaxObjectHeight = MaximumObjectHeight,
                DetectorOptions = detectorOptions,
                ZoneCounterConfig = zoneConfig,
                Options = GenerateOptions(),
                UiCache = _uiCache.DeepClone(),
            };
        }

        /// <summary>
        /// Prefers the channel server's catalogue if it lists detectors, then the default
        /// catalogue. Otherwise it returns whichever response exists, so an error message can still
        /// be shown.
        /// </summary>
        private Data.VideoAnalytics.Response GetResponse()
        {
            if (_response?.DetectorOptions != null)
            {
                return _response;
            }
            if (_defaultResponse?.DetectorOptions != null)
            {
                return _defaultResponse;
            }
            return _response ?? _defaultResponse;
        }

        /// <summary>
        /// Mirrors a value inside the range min–max. With 1–7, the result is 8 minus the value, so
        /// 2 becomes 6.
        /// </summary>
        private double Invert(double value, double min, double max)
        {
            return min + (max - value);
        }

        private void ReadDefaultVcaOptions()
        {
            var dataManager = Globals.CurrentSession.DataManager;
            if (!ReferenceEquals(_dataManager, dataManager))
            {
                // Refetched only when the session's DataManager is a different instance. Otherwise
                // the cached static result is reused by every instance.
                _defaultResponse = GetAvailableVideoAnalyticsConfigurations(dataManager);
                _dataManager = dataManager;
            }
            // Cloned because the loop below changes the detector entries, which must not change
            // the shared cached response.
            var response = _defaultResponse == null ? null : JsonHelper.CloneBySerialization(_defaultResponse);
            if (response?.DetectorOptions != null)
            {
                foreach (var detectorOptions in response.DetectorOptions)
                {
                    // In this default list every detector is marked supported with no
                    // requirements, so the warning is decided only by the per-server response.
                    detectorOptions.IsSupported = true;
                    detectorOptions.Required = DetectorRequirements.None;
                }
                SetDetectorOptions(response.DetectorOptions);
            }
            UpdateSelectedDetector();
        }

        private async void ReadVcaOptions(CancellationToken cancellationToken)
        {
            _response = null;
            var serverId = _resource.ServerId;
            var currentServerId = Globals.CurrentSession.Server.Id;
            Data.VideoAnalytics.Response response;
            // Server id 0 is handled like the default catalogue with every detector marked
            // supported.
            if (serverId == 0)
            {
                response = _defaultResponse == null ? null : JsonHelper.CloneBySerialization(_defaultResponse);
                if (response?.DetectorOptions != null)
                {
                    foreach (var detectorOptions in response.DetectorOptions)
                    {
                        detectorOptions.IsSupported = true;
                        detectorOptions.Required = DetectorRequirements.None;
                    }
                }
            }
            else if (serverId == currentServerId)
            {
                // For the current server, the default catalogue is reused without a new request,
                // and its support flags are kept as reported.
                response = _defaultResponse == null ? null : JsonHelper.CloneBySerialization(_defaultResponse);
            }
            else
            {
                // Other servers are asked directly. Control returns to Load here, and the rest of
                // this method runs once the reply arrives.
                response = await GetAvailableVideoAnalyticsConfigurations(serverId, cancellationToken);
            }
            // Set even when the request failed, so GetResponse can fall back to it for an error
            // message.
            _response = response;
            if (response?.DetectorOptions != null)
            {
                SetDetectorOptions(response.DetectorOptions);
            }
            UpdateSelectedDetector();
            Update();
        }

        [NotifyPropertyChanged(false)]
        public string DefaultDetectorTitle => _defaultDetectorOptions?.DetectorTitle;

        private void SetDetectorOptions(DetectorOptions[] detectorOptions)
        {
            AvailableDetectors = detectorOptions;
            // Looks for the default detector in the new list. If the name occurs more than once,
            // the last match wins, and with no match the previous value is kept.
            foreach (var detectorOptions1 in detectorOptions)
            {
                if (string.Equals(detectorOptions1.DetectorName, DefaultDetector))
                {
                    _defaultDetectorOptions = detectorOptions1;
                }
            }
            // The None entry comes first. Each detector is shown by its title, or by its name when
            // the title is blank.
            var detectorOptionsConverted = NoneLookupEntry.AsEnumerable<LookupEntry<string>>().Concat(AvailableDetectors.EmptyIfNull().Select(x => new LookupEntry<string>(x.DetectorName, !string.IsNullOrWhiteSpace(x.DetectorTitle) ? x.DetectorTitle : x.DetectorName)));
            // Change events are suspended so bound controls see one reset instead of one event per
            // entry.
            using (Detectors.SuspendListChangedEvents())
            {
                Detectors.Reset(detectorOptionsConverted);
            }
        }

        private void UpdateSelectedDetector()
        {
            // Matched by exact name. It is null when Detector is the None key or is missing from
            // the catalogue.
            _detectorOptions = AvailableDetectors?.FirstOrDefault(x => x.DetectorName == Detector);
            Warning = ComposeUnsupportedMessage(GetResponse(), Detector);
            using (AvailableClasses.SuspendListChangedEvents())
            {
                // The class list is rebuilt from the selected detector and stays empty when it has
                // no classes.
                AvailableClasses.Clear();
                if (_detectorOptions?.Classes != null)
                {
                    foreach (var item in _detectorOptions.Classes)
                    {
                        var cls = new TokenItem(item.Key, item.Value);
                        AvailableClasses.Add(cls);
                    }
                }
            }
            // Reapplied because the ObjectLossTimeout default depends on the detector just
            // selected.
            ApplyDefaults();
        }

        private Data.VideoAnalytics.Response GetAvailableVideoAnalyticsConfigurations(DataManager dataManager)
        {
            try
            {
                string pResponse = null;
                var result = dataManager.Do(s => s.GetAvailableVideoAnalyticsConfigurations(null, out pResponse));
                // A negative result becomes a response that carries the result code and its error
                // message, not null.
                if (result < 0)
                {
                    return new Data.VideoAnalytics.Response
                    {
                        Result = result,
                        Message = CentralServer.CSException.GetErrorMessage(result),
                    };
                }
                return SafeDeserialize<Data.VideoAnalytics.Response>(pResponse);
            }
            catch (Exception exception)
            {
                // Any exception is also turned into a response carrying its message and HResult,
                // so callers get a message to display.
                return new Data.VideoAnalytics.Response
                {
                    Message = exception.Message,
                    Result = exception.HResult,
                };
            }
        }

        /// <summary>
        /// Same as the synchronous overload, but it runs against a given server through
        /// ServerHelpers and passes the cancellation token.
        /// </summary>
        private async Task<Data.VideoAnalytics.Response> GetAvailableVideoAnalyticsConfigurations(int serverId, CancellationToken cancellationToken)
        {
            try
            {
                string pResponse = null;
                var result = await ServerHelpers.ExecuteAsync(serverId, s => s.GetAvailableVideoAnalyticsConfigurations(null, out pResponse), cancellationToken);
                if (result < 0)
                {
                    return new Data.VideoAnalytics.Response
                    {
                        Result = result,
                        Message = CentralServer.CSException.GetErrorMessage(result),
                    };
                }
                return SafeDeserialize<Data.VideoAnalytics.Response>(pResponse);
            }
            catch (Exception exception)
            {
                return new Data.VideoAnalytics.Response
                {
                    Message = exception.Message,
                    Result = exception.HResult,
                };
            }
        }

        /// <summary>
        /// Each deserialization error is marked as handled, so Json.NET skips the faulty members
        /// and goes on instead of throwing.
        /// </summary>
        private static T SafeDeserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings
            {
                Error = (sender, args) =>
                {
                    args.ErrorContext.Handled = true;
                }
            });
        }

        private static string ComposeUnsupportedMessage(Data.VideoAnalytics.Response response, string detectorName)
        {
            var detectorOptions = response?.DetectorOptions?.FirstOrDefault(x => x.DetectorName == detectorName);
            if (detectorOptions == null)
            {
                // Choosing None is not an error when the catalogue lists detectors. If the
                // catalogue is missing or empty, the response's message explains why analytics
                // cannot be enabled.
                if (detectorName == NoneLookupEntry.Key && response is {DetectorOptions.Length: > 0})
                {
                    return null;
                }
                return string.Format(Resources.VcaDetailViewModel_VideoAnalyticsCannotBeEnabled_Format, response?.Message);
            }
            if (detectorOptions.IsSupported)
            {
                return null;
            }
            var unsupportedMessages = new List<string>();
            // The x64 requirement gets its own sentence and is left out of the feature list below.
            if (GetUnsupportedRequirements(detectorOptions).Any(x => x == DetectorRequirements.X64))
            {
                unsupportedMessages.Add(Resources.VcaDetailViewModel_VideoAnalyticsx64Required_Format);
            }
            // The leading space makes the string whitespace-only when no feature is missing, which
            // the check below then skips.
            var unsupportedFeatures = $" {string.Join(", ", GetUnsupportedOptions(detectorOptions))}";
            if (!string.IsNullOrWhiteSpace(unsupportedFeatures))
            {
                unsupportedMessages.Add(string.Format(Resources.VcaDetailViewModel_VideoAnalyticsUnsupportedFeatures_Format, unsupportedFeatures));
            }
            // Joins the x64 sentence and the feature sentence, either of which may be absent, into
            // one message.
            return string.Format(Resources.VcaDetailViewModel_VideoAnalyticsCannotBeEnabled_Format, string.Join(" ", unsupportedMessages));
        }

        private static IEnumerable<string> GetUnsupportedOptions(DetectorOptions detectorOptions)
        {
            foreach (var requirement in GetUnsupportedRequirements(detectorOptions))
            {
                if (requirement == DetectorRequirements.X64)
                {
                    continue;
                }
                yield return ToString(requirement);
            }
        }

        /// <summary>
        /// Yields each requirement value except None that is not set in the detector's Supported
        /// flags.
        /// </summary>
        private static IEnumerable<DetectorRequirements> GetUnsupportedRequirements(DetectorOptions detectorOptions)
        {
            foreach (var requirement in Enum.GetValues(typeof(DetectorRequirements)).OfType<DetectorRequirements>())
            {
                if (requirement == DetectorRequirements.None)
                {
                    continue;
                }
                if (detectorOptions.Supported.HasFlag(requirement))
                {
                    continue;
                }
                yield return requirement;
            }
        }

        /// <summary>
        /// AVX and X64 are given fixed uppercase text. Any other requirement uses its enum name.
        /// </summary>
        private static string ToString(DetectorRequirements requirement)
        {
            switch (requirement)
            {
                case DetectorRequirements.Avx:
                    return "AVX";
                case DetectorRequirements.X64:
                    return "X64";
                default:
                    return requirement.ToString();
            }
        }

        /// <summary>
        /// Pairs an event with the VCA rule data decoded from its parameters when the wrapper is
        /// constructed.
        /// </summary>
        private class VcaEventWrapper
        {
            public VcaEventWrapper(CentralServer.Event @event)
            {
                Event = @event;
                VcaRuleData = CentralServer.ParameterHelper.DecodeAsVcaRuleData(@event);
            }

            public CentralServer.Event Event { get; }

            public CentralServer.VcaRuleData VcaRuleData { get; }

            public void EncodeParameters()
            {
                // Changes made to VcaRuleData reach the event only when this method is called.
                CentralServer.ParameterHelper.Encode(VcaRuleData, Event);
            }
        }
    }
}

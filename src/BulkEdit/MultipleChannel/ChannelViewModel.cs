/*
 * Holds the editable state of one device channel during a bulk edit. Load copies the channel's
 * general fields and any stored Onvif stream settings into tracked properties. When the device
 * model supports Onvif channel configuration and the channel has no replication link, Load also
 * fetches the server's configuration options, retrying on failure, and fills in defaults. The Set
 * methods are the edit entry points: the stream setters check each value against the options for
 * the selected profile and encoding, and snap numbers and resolutions to the nearest offered
 * entry. Apply writes the edited values back onto a DeviceChannel and re-serializes the Onvif
 * element, and the stream setters change nothing until Load has obtained the options.
 */
namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Csc.Data;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector;
    using CentralServer;
    using Csc.Infrastructure.Extensions;
    using Garvanex.Shell.Views.Common;
    using Garvanex.Shell.Views.DetailViews.Channel;
    using VMSManagedDevices.Serialization;
    using VMSManagedDevices.Serialization.Data;

    /// <summary>
    /// Wraps one DeviceChannel. The tracked properties have private setters, so edits flow through
    /// the Set methods, which apply the checks below rather than storing raw input.
    /// </summary>
    public class ChannelViewModel : ChangeableViewModel
    {
        /// <summary>
        /// The channel this view model was built from. Load reads it, and Apply takes its
        /// ConfigurationData as the base even when writing to a different DeviceChannel.
        /// </summary>
        private readonly DeviceChannel _channel;

        public ChannelViewModel(DeviceChannel deviceChannel)
        {
            RaiseEmptyPropertyChanged = false;
            _channel = deviceChannel;
            // The grid row is built around this instance. After Onvif defaults are loaded,
            // ResetOnvifOriginalValues calls ResetOriginalValue for the same sixteen property
            // names on it as on this view model.
            ChannelsGridItem = new Grids.ChannelsGridItem(this);
        }

        public Grids.ChannelsGridItem ChannelsGridItem { get; }

        public DeviceChannel DeviceChannel => _channel;

        public int DeviceId => _channel.ParentId;

        /// <summary>
        /// Load sets this from ServerHelpers.GetDeviceModel; SetMotionDetector,
        /// IsEdgeRecordingApplicable and the edge-recording setters read its Capabilities.
        /// </summary>
        public DeviceModelWrapper DeviceModel { get; private set; }

        public int Id => _channel.Id;

        /// <summary>
        /// Holds the result of the server request in Load. It stays null when the channel has
        /// ServerId 0, is disabled, or the request is cancelled or fails, and IsConfigurationLoaded
        /// reports whether it was obtained.
        /// </summary>
        private ChannelConfigurationDefinitions ChannelConfig { get; set; }

        /// <summary>
        /// Copies the general and motion-detector fields onto the target in every case. Only when
        /// the channel has video configuration does it also rebuild the ChannelOnvif element from
        /// the current stream properties.
        /// </summary>
        public void Apply(DeviceChannel deviceChannel)
        {
            deviceChannel.Title = Title;
            deviceChannel.FolderId = FolderId;
            deviceChannel.RecordingGroupId = RecordingGroupId;
            deviceChannel.MainStorageId = MainStorageId;
            deviceChannel.SubstreamRecordingGroupId = SubstreamRecordingGroupId;
            deviceChannel.SubStreamStorageId = SubStreamStorageId;
            deviceChannel.SubStreamStorageStreamTypes = SubStreamStorageStreamTypes;
            deviceChannel.EdgeStreamRecordingGroupId = EdgeStreamRecordingGroupId;
            deviceChannel.EdgeStreamStorageId = EdgeStreamStorageId;
            deviceChannel.VideoLostTime = VideoLostTime;
            deviceChannel.MDMode = MdMode;
            deviceChannel.MDMinimalFrameInterval = MdMinimalFrameInterval;
            deviceChannel.MDSensitivity = MdSensitivity;
            deviceChannel.MDUseLowResolutionStream = MdUseLowResolutionStream;
            deviceChannel.UseNewEngine = UseNewEngine;
            if (HasVideoConfiguration)
            {
                // Starts from this view model's own channel data, not the target's. Other feature
                // entries stored there carry over into the target, while the ChannelOnvif entry is
                // replaced by the edited values.
                var data = ConfigSerializer.Default.Deserialize(_channel.ConfigurationData, true);
                data[DeviceModelFeature.ChannelOnvif] = this.GetDeviceChannelConfigurationData();
                // Serializes only a non-null dictionary with entries; otherwise the target's
                // ConfigurationData becomes null.
                deviceChannel.ConfigurationData = data is not null && data.Any() ? ConfigSerializer.Default.Serialize(data) : null;
            }
        }

        /// <summary>
        /// Returns null at once for a channel with ServerId 0 or one that is disabled. Otherwise it
        /// first retries connecting and then retries the definitions request. Each loop swallows
        /// errors, waits for the current Step and then calls Increment. Cancellation ends either
        /// loop in one of two ways: the while condition fails and null is returned, or Task.Delay
        /// throws an OperationCanceledException that the outer catch turns into null.
        /// </summary>
        private async Task<ChannelConfigurationDefinitions> GetChannelConfigurationDefinitionsAsync(DeviceChannel channel, CancellationToken cancellationToken)
        {
            if (channel.ServerId == 0 || !channel.IsEnabled) return null;

            try
            {
                var connection = await Globals.GetConnectionAsync(channel.ServerId);
                // The disposable returned by UseRef lives until the method returns, on every path
                // including the outer catch.
                using var _ = connection.UseRef();

                // Both retry loops start with a step built from one and five seconds. The delay
                // uses the step's current value, and Increment runs only after a failed attempt.
                var iteration1 = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // A successful EnsureConnectionAsync breaks out of the loop. Any exception
                        // is ignored and the attempt repeats, so an unreachable server keeps this
                        // loop running until the token is cancelled.
                        await connection.EnsureConnectionAsync(cancellationToken);
                        break;
                    }
                    catch
                    {
                    }

                    await Task.Delay(iteration1.Step, cancellationToken);

                    iteration1.Increment();
                }

                var iteration2 = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // Requests the Onvif definitions for this view model's channel id. The
                        // first successful call returns its result directly; failures are retried
                        // in the same way as the connection loop.
                        return await connection.DataManager.DoAsync(x => x.GetChannelConfigurationDefinitions(this._channel.Id, ChannelConfigurationDefinitions.DefinitionFlags.Onvif), cancellationToken);
                    }
                    catch
                    {
                    }

                    await Task.Delay(iteration2.Step, cancellationToken);

                    iteration2.Increment();
                }

                // Reached when the loop condition observes cancellation before Task.Delay does.
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A stream entry is null when its profile token is null or empty, so a stream without a
        /// selected profile is written without configuration.
        /// </summary>
        private OnvifConfiguration GetDeviceChannelConfigurationData()
        {
            return new OnvifConfiguration()
                   {
                       MainStreamConfiguration = GetMainstreamVideoStreamConfiguration(),
                       SubStreamConfiguration = GetSubstreamVideoStreamConfiguration(),
                   };
        }

        private VideoStreamConfiguration GetMainstreamVideoStreamConfiguration()
        {
            // An empty profile yields no stream configuration at all, rather than an encoder
            // configuration whose fields are null.
            if (string.IsNullOrEmpty(MainstreamProfile)) return null;

            // Builds the encoder settings from the mainstream properties as they stand. The
            // encoder's own Profile field is set to null, so ProfileToken alone identifies the
            // profile.
            return new VideoStreamConfiguration
                   {
                       ProfileToken = MainstreamProfile,
                       VideoEncoderConfiguration = new VideoEncoderConfiguration
                                                   {
                                                       BitrateLimit = MainstreamBitrateLimit,
                                                       BitrateMode = MainstreamBitrateMode,
                                                       Encoding = MainstreamVideoEncoding,
                                                       FrameRateLimit = MainstreamFrameRateLimit,
                                                       GovLength = MainstreamGovLength,
                                                       NormalizedQuality = MainstreamNormalizedQuality,
                                                       Profile = null,
                                                       Resolution = MainstreamResolution,
                                                   },
                   };
        }

        private VideoStreamConfiguration GetSubstreamVideoStreamConfiguration()
        {
            // Same rule and shape as the mainstream version, built from the substream properties.
            if (string.IsNullOrEmpty(SubstreamProfile)) return null;

            return new VideoStreamConfiguration
                   {
                       ProfileToken = SubstreamProfile,
                       VideoEncoderConfiguration = new VideoEncoderConfiguration
                                                   {
                                                       BitrateLimit = SubstreamBitrateLimit,
                                                       BitrateMode = SubstreamBitrateMode,
                                                       Encoding = SubstreamVideoEncoding,
                                                       FrameRateLimit = SubstreamFrameRateLimit,
                                                       GovLength = SubstreamGovLength,
                                                       NormalizedQuality = SubstreamNormalizedQuality,
                                                       Profile = null,
                                                       Resolution = SubstreamResolution,
                                                   },
                   };
        }

        /// <summary>
        /// Set by Load; it gates both the server fetch in Load and the Onvif rewrite in Apply.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasVideoConfiguration { get; private set; }

        /// <summary>
        /// True once Load has obtained definitions from the server. It stays false for channels
        /// without video configuration, because Load never requests definitions for them.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsConfigurationLoaded => ChannelConfig is not null;

        /// <summary>
        /// True only while Load awaits the server definitions; Load calls Update both after setting
        /// it and after clearing it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsLoading { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? MainstreamBitrateLimit { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public BitrateMode? MainstreamBitrateMode { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? MainstreamFrameRateLimit { get; private set; }

        /// <summary>
        /// Taken from the first profile that has encoder options, and from the first entry in those
        /// options, regardless of the selected profile or encoding. Falls back to the enum default
        /// when any link in the chain is missing.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public GovUnits GovUnits => OnvifConfigurationOptions?.VideoSourceConfiguration?.ProfileConfigurations?.FirstOrDefault(x => x.VideoEncoderConfigurationOptions is not null)?.VideoEncoderConfigurationOptions?.FirstOrDefault()?.GovUnits ?? default(GovUnits);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? MainstreamGovLength { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? MainstreamNormalizedQuality { get; private set; }

        /// <summary>
        /// No method in this class edits it; it comes only from stored or default configuration.
        /// Every mainstream setter looks up its options by this token.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string MainstreamProfile { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public Resolution? MainstreamResolution { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VideoEncoding? MainstreamVideoEncoding { get; private set; }

        /// <summary>
        /// Set by Load from the fetched definitions. Every stream setter looks up the selected
        /// profile in it, so while it is null those setters return without changing anything.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public OnvifConfigurationOptions OnvifConfigurationOptions { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? SubstreamBitrateLimit { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public BitrateMode? SubstreamBitrateMode { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? SubstreamFrameRateLimit { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? SubstreamGovLength { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public float? SubstreamNormalizedQuality { get; private set; }

        /// <summary>
        /// Like MainstreamProfile, it is assigned only by loading, and the substream setters look
        /// up their options by it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string SubstreamProfile { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public Resolution? SubstreamResolution { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VideoEncoding? SubstreamVideoEncoding { get; private set; }

        /// <summary>
        /// Requires a loaded profile matching MainstreamProfile and a selected encoding; a null
        /// value clears the limit. With a BitrateLimitList, the closest listed value is taken.
        /// Otherwise a value inside BitrateLimitRange is snapped to the closest bitrate that
        /// ConfigurationOptionsHelper enumerates between Min and Max. A value outside the range, or
        /// an encoding with neither a list nor a range, keeps the current limit.
        /// </summary>
        public void SetMainstreamBitrateLimit(float? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!MainstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                MainstreamBitrateLimit = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == MainstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.BitrateLimitList;
            if (list is not null)
            {
                MainstreamBitrateLimit = SelectClosest(value.Value, list);
            }
            else
            {
                var range = videoEncoderConfigurationOptions?.BitrateLimitRange;
                if (range is not null && range.Contains(value.Value))
                {
                    var bitrates = ConfigurationOptionsHelper.EnumerateBitrates(range.Min, range.Max);
                    MainstreamBitrateLimit = SelectClosest(value.Value, bitrates);
                }
            }
        }

        /// <summary>
        /// Accepts the mode only if the selected encoding's BitrateModes contains it. An
        /// unsupported mode leaves the current one in place, and null clears it.
        /// </summary>
        public void SetMainstreamBitrateMode(BitrateMode? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!MainstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                MainstreamBitrateMode = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == MainstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.BitrateModes;
            if (list is not null && list.Contains(value.Value))
            {
                MainstreamBitrateMode = value;
            }
        }

        /// <summary>
        /// Clearing the encoding also clears every dependent encoder setting, since the other
        /// setters look up their options by encoding. A new encoding is taken only if the profile
        /// offers options for it; otherwise nothing changes.
        /// </summary>
        public void SetMainstreamEncoding(VideoEncoding? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!value.HasValue)
            {
                MainstreamVideoEncoding = null;
                MainstreamResolution = null;
                MainstreamNormalizedQuality = null;
                MainstreamGovLength = null;
                MainstreamFrameRateLimit = null;
                MainstreamBitrateMode = null;
                MainstreamBitrateLimit = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == value);
            if (videoEncoderConfigurationOptions is not null)
            {
                // The encoding is stored first because each following setter looks up its options
                // by MainstreamVideoEncoding. Each current value is then passed back through its
                // setter and re-checked against the new encoding. List-based limits and
                // resolutions snap to the nearest offered value, while bitrate mode, frame rate
                // and exact GovLengths checks keep the old value when the new encoding does not
                // offer it.
                MainstreamVideoEncoding = value;
                SetMainstreamResolution(MainstreamResolution);
                SetMainstreamNormalizedQuality(MainstreamNormalizedQuality);
                SetMainstreamGovLength(MainstreamGovLength);
                SetMainstreamFrameRate(MainstreamFrameRateLimit);
                SetMainstreamBitrateMode(MainstreamBitrateMode);
                SetMainstreamBitrateLimit(MainstreamBitrateLimit);
            }
        }

        /// <summary>
        /// Accepts only a value present in the encoding's FrameRateLimits, compared by exact float
        /// equality. Anything else leaves the current limit unchanged.
        /// </summary>
        public void SetMainstreamFrameRate(float? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!MainstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                MainstreamFrameRateLimit = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == MainstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.FrameRateLimits;
            if (list is not null && list.Contains(value.Value))
            {
                MainstreamFrameRateLimit = value;
            }
        }

        /// <summary>
        /// Prefers GovLengthList and snaps to its closest entry. Without that list it falls back to
        /// GovLengths and accepts only an exact member. With neither, or with no options for the
        /// encoding, the current value stays.
        /// </summary>
        public void SetMainstreamGovLength(float? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!MainstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                MainstreamGovLength = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == MainstreamVideoEncoding);
            if (videoEncoderConfigurationOptions is null) return;
            var list = videoEncoderConfigurationOptions.GovLengthList;
            if (list is not null)
            {
                float? govLength = SelectClosest(value.Value, list);
                MainstreamGovLength = govLength;
            }
            else
            {
                if (videoEncoderConfigurationOptions.GovLengths?.Contains(value.Value) == true)
                {
                    MainstreamGovLength = value;
                }
            }
        }

        /// <summary>
        /// Stores the value whenever the selected encoding's options include a QualityRange; with
        /// no range, the current quality stays.
        /// </summary>
        public void SetMainstreamNormalizedQuality(float? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!MainstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                MainstreamNormalizedQuality = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == MainstreamVideoEncoding);
            var range = videoEncoderConfigurationOptions?.QualityRange;
            if (range is not null)
            {
                MainstreamNormalizedQuality = value;
            }
        }

        /// <summary>
        /// Snaps the request to the closest of the encoding's Resolutions by width, as
        /// SelectClosestResolution does. With no resolution list, the current value stays.
        /// </summary>
        public void SetMainstreamResolution(Resolution? value)
        {
            var profileToken = MainstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!MainstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                MainstreamResolution = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == MainstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.Resolutions;
            if (list is not null)
            {
                MainstreamResolution = SelectClosestResolution(value.Value, list);
            }
        }

        /// <summary>
        /// Same rules as SetMainstreamBitrateLimit, keyed on SubstreamProfile and
        /// SubstreamVideoEncoding.
        /// </summary>
        public void SetSubstreamBitrateLimit(float? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!SubstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                SubstreamBitrateLimit = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == SubstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.BitrateLimitList;
            if (list is not null)
            {
                float? bitrateLimit = SelectClosest(value.Value, list);
                SubstreamBitrateLimit = bitrateLimit;
            }
            else
            {
                var range = videoEncoderConfigurationOptions?.BitrateLimitRange;
                if (range is not null && range.Contains(value.Value))
                {
                    var bitrates = ConfigurationOptionsHelper.EnumerateBitrates(range.Min, range.Max);
                    float? bitrateLimit = SelectClosest(value.Value, bitrates);
                    SubstreamBitrateLimit = bitrateLimit;
                }
            }
        }

        /// <summary>
        /// Same membership check against BitrateModes as the mainstream version.
        /// </summary>
        public void SetSubstreamBitrateMode(BitrateMode? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!SubstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                SubstreamBitrateMode = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == SubstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.BitrateModes;
            if (list is not null && list.Contains(value.Value))
            {
                SubstreamBitrateMode = value;
            }
        }

        /// <summary>
        /// Same clearing and re-validation behaviour as SetMainstreamEncoding, applied to the
        /// substream properties.
        /// </summary>
        public void SetSubstreamEncoding(VideoEncoding? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!value.HasValue)
            {
                SubstreamVideoEncoding = null;
                SubstreamResolution = null;
                SubstreamNormalizedQuality = null;
                SubstreamGovLength = null;
                SubstreamFrameRateLimit = null;
                SubstreamBitrateMode = null;
                SubstreamBitrateLimit = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == value);
            if (videoEncoderConfigurationOptions is not null)
            {
                // Set before the re-checks, because each substream setter looks up its options by
                // SubstreamVideoEncoding.
                SubstreamVideoEncoding = value;
                SetSubstreamResolution(SubstreamResolution);
                SetSubstreamNormalizedQuality(SubstreamNormalizedQuality);
                SetSubstreamGovLength(SubstreamGovLength);
                SetSubstreamFrameRate(SubstreamFrameRateLimit);
                SetSubstreamBitrateMode(SubstreamBitrateMode);
                SetSubstreamBitrateLimit(SubstreamBitrateLimit);
            }
        }

        /// <summary>
        /// Exact membership in FrameRateLimits, as for the mainstream.
        /// </summary>
        public void SetSubstreamFrameRate(float? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!SubstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                SubstreamFrameRateLimit = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == SubstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.FrameRateLimits;
            if (list is not null && list.Contains(value.Value))
            {
                SubstreamFrameRateLimit = value;
            }
        }

        /// <summary>
        /// GovLengthList snapping with a GovLengths fallback, as for the mainstream.
        /// </summary>
        public void SetSubstreamGovLength(float? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!SubstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                SubstreamGovLength = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == SubstreamVideoEncoding);
            if (videoEncoderConfigurationOptions is null) return;
            var list = videoEncoderConfigurationOptions.GovLengthList;
            if (list is not null)
            {
                float? govLength = SelectClosest(value.Value, list);
                SubstreamGovLength = govLength;
            }
            else
            {
                if (videoEncoderConfigurationOptions.GovLengths?.Contains(value.Value) == true)
                {
                    SubstreamGovLength = value;
                }
            }
        }

        /// <summary>
        /// A QualityRange must exist for the encoding, as for the mainstream.
        /// </summary>
        public void SetSubstreamNormalizedQuality(float? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!SubstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                SubstreamNormalizedQuality = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == SubstreamVideoEncoding);
            var range = videoEncoderConfigurationOptions?.QualityRange;
            if (range is not null)
            {
                SubstreamNormalizedQuality = value;
            }
        }

        /// <summary>
        /// Width-based snapping to the encoding's Resolutions, as for the mainstream.
        /// </summary>
        public void SetSubstreamResolution(Resolution? value)
        {
            var profileToken = SubstreamProfile;
            var profileConfiguration = OnvifConfigurationOptions?.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == profileToken);
            if (profileConfiguration is null) return;
            if (!SubstreamVideoEncoding.HasValue) return;
            if (!value.HasValue)
            {
                SubstreamResolution = null;
                return;
            }

            var videoEncoderConfigurationOptions = profileConfiguration.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == SubstreamVideoEncoding);
            var list = videoEncoderConfigurationOptions?.Resolutions;
            if (list is not null)
            {
                SubstreamResolution = SelectClosestResolution(value.Value, list);
            }
        }

        /// <summary>
        /// Runs in two phases. First it synchronously copies the channel fields and any stored
        /// Onvif settings. Then, for channels with video configuration, it awaits the server
        /// options and fills in defaults. Because the method is async void, control returns to its
        /// caller at the first await that does not complete synchronously, and IsLoading with the
        /// Update calls reflects progress.
        /// </summary>
        public async void Load(CancellationToken cancellationToken)
        {
            DeviceModel = ServerHelpers.GetDeviceModel(_channel);
            LoadChannel(_channel);
            // Channels with a non-zero ReplicationChannelId, and device models without a
            // ChannelOnvif entry, get no video configuration. That also makes Apply leave
            // ConfigurationData untouched.
            HasVideoConfiguration = _channel.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelOnvif) == true;
            // Blank or whitespace configuration data yields null here instead of being passed to
            // the serializer.
            var configurationData = !string.IsNullOrWhiteSpace(_channel.ConfigurationData) ? ConfigSerializer.Default.GetElement<OnvifConfiguration>(_channel.ConfigurationData, DeviceModelFeature.ChannelOnvif) : null;
            if (configurationData is not null)
            {
                LoadOnvifConfiguration(configurationData);
            }

            // ResetChanges runs after the stored values are copied in but before any server
            // defaults are loaded; defaults are covered separately by ResetOnvifOriginalValues
            // below.
            ResetChanges();
            if (!HasVideoConfiguration)
            {
                Update();
                return;
            }

            IsLoading = true;
            Update();
            ChannelConfig = await GetChannelConfigurationDefinitionsAsync(_channel, cancellationToken);
            // Comes from the ChannelOnvif element of the fetched definitions. When it is null, no
            // defaults are applied and no original values are reset.
            OnvifConfigurationOptions = ConfigSerializer.Default.GetElement<OnvifConfigurationOptions>(ChannelConfig?.Configuration, DeviceModelFeature.ChannelOnvif);
            if (OnvifConfigurationOptions is not null)
            {
                // With nothing stored, the server's whole default configuration is loaded. With
                // stored data, only a stream whose profile token is missing is filled from the
                // defaults.
                if (configurationData is null)
                {
                    LoadOnvifConfiguration(OnvifConfigurationOptions.DefaultOnvifConfiguration);
                }
                else
                {
                    // A mainstream with no token, or no mainstream entry at all, takes the default
                    // mainstream.
                    if (configurationData.MainStreamConfiguration?.ProfileToken is null)
                    {
                        LoadMainstreamConfiguration(OnvifConfigurationOptions.DefaultOnvifConfiguration?.MainStreamConfiguration);
                    }

                    // The substream is handled differently: an absent substream entry stays
                    // absent, and only an entry that exists but has no token takes the default
                    // substream.
                    if (configurationData.SubStreamConfiguration is not null && configurationData.SubStreamConfiguration.ProfileToken is null)
                    {
                        LoadSubstreamConfiguration(OnvifConfigurationOptions.DefaultOnvifConfiguration?.SubStreamConfiguration);
                    }
                }

                // Calls ResetOriginalValue for every Onvif property on both this view model and
                // ChannelsGridItem, after the defaults are in place.
                ResetOnvifOriginalValues();
            }

            IsLoading = false;
            Update();
        }

        /// <summary>
        /// Copies the same fields that Apply writes back, plus ServerId, which Apply does not
        /// write. The storage setters compare their serverId argument against ServerId.
        /// </summary>
        private void LoadChannel(DeviceChannel deviceChannel)
        {
            Title = deviceChannel.Title;
            ServerId = deviceChannel.ServerId;
            FolderId = deviceChannel.FolderId;
            RecordingGroupId = deviceChannel.RecordingGroupId;
            MainStorageId = deviceChannel.MainStorageId;
            SubstreamRecordingGroupId = deviceChannel.SubstreamRecordingGroupId;
            SubStreamStorageId = deviceChannel.SubStreamStorageId;
            SubStreamStorageStreamTypes = deviceChannel.SubStreamStorageStreamTypes;
            EdgeStreamRecordingGroupId = deviceChannel.EdgeStreamRecordingGroupId;
            EdgeStreamStorageId = deviceChannel.EdgeStreamStorageId;
            VideoLostTime = deviceChannel.VideoLostTime;
            MdMode = deviceChannel.MDMode;
            MdMinimalFrameInterval = deviceChannel.MDMinimalFrameInterval;
            MdSensitivity = deviceChannel.MDSensitivity;
            MdUseLowResolutionStream = deviceChannel.MDUseLowResolutionStream;
            UseNewEngine = deviceChannel.UseNewEngine;
        }

        /// <summary>
        /// A null configuration or encoder configuration sets every mainstream property to null.
        /// This is how LoadOnvifConfiguration clears a stream that is not present.
        /// </summary>
        private void LoadMainstreamConfiguration(VideoStreamConfiguration configuration)
        {
            MainstreamProfile = configuration?.ProfileToken;
            MainstreamVideoEncoding = configuration?.VideoEncoderConfiguration?.Encoding;
            MainstreamResolution = configuration?.VideoEncoderConfiguration?.Resolution;
            MainstreamBitrateMode = configuration?.VideoEncoderConfiguration?.BitrateMode;
            MainstreamBitrateLimit = configuration?.VideoEncoderConfiguration?.BitrateLimit;
            MainstreamFrameRateLimit = configuration?.VideoEncoderConfiguration?.FrameRateLimit;
            MainstreamGovLength = configuration?.VideoEncoderConfiguration?.GovLength;
            MainstreamNormalizedQuality = configuration?.VideoEncoderConfiguration?.NormalizedQuality;
        }

        private void LoadOnvifConfiguration(OnvifConfiguration onvifConfiguration)
        {
            LoadMainstreamConfiguration(onvifConfiguration?.MainStreamConfiguration);
            LoadSubstreamConfiguration(onvifConfiguration?.SubStreamConfiguration);
        }

        /// <summary>
        /// Same null-propagating copy as LoadMainstreamConfiguration, into the substream
        /// properties.
        /// </summary>
        private void LoadSubstreamConfiguration(VideoStreamConfiguration configuration)
        {
            SubstreamProfile = configuration?.ProfileToken;
            SubstreamVideoEncoding = configuration?.VideoEncoderConfiguration?.Encoding;
            SubstreamResolution = configuration?.VideoEncoderConfiguration?.Resolution;
            SubstreamBitrateMode = configuration?.VideoEncoderConfiguration?.BitrateMode;
            SubstreamBitrateLimit = configuration?.VideoEncoderConfiguration?.BitrateLimit;
            SubstreamFrameRateLimit = configuration?.VideoEncoderConfiguration?.FrameRateLimit;
            SubstreamGovLength = configuration?.VideoEncoderConfiguration?.GovLength;
            SubstreamNormalizedQuality = configuration?.VideoEncoderConfiguration?.NormalizedQuality;
        }

        /// <summary>
        /// Lists the eight mainstream and eight substream Onvif properties twice, once for this
        /// view model and once for ChannelsGridItem. A new tracked stream property needs an entry
        /// in both halves.
        /// </summary>
        private void ResetOnvifOriginalValues()
        {
            ResetOriginalValue(nameof(MainstreamProfile));
            ResetOriginalValue(nameof(MainstreamVideoEncoding));
            ResetOriginalValue(nameof(MainstreamBitrateMode));
            ResetOriginalValue(nameof(MainstreamBitrateLimit));
            ResetOriginalValue(nameof(MainstreamFrameRateLimit));
            ResetOriginalValue(nameof(MainstreamGovLength));
            ResetOriginalValue(nameof(MainstreamResolution));
            ResetOriginalValue(nameof(MainstreamNormalizedQuality));
            ResetOriginalValue(nameof(SubstreamProfile));
            ResetOriginalValue(nameof(SubstreamVideoEncoding));
            ResetOriginalValue(nameof(SubstreamBitrateMode));
            ResetOriginalValue(nameof(SubstreamBitrateLimit));
            ResetOriginalValue(nameof(SubstreamFrameRateLimit));
            ResetOriginalValue(nameof(SubstreamGovLength));
            ResetOriginalValue(nameof(SubstreamResolution));
            ResetOriginalValue(nameof(SubstreamNormalizedQuality));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamProfile));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamVideoEncoding));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamBitrateMode));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamBitrateLimit));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamFrameRateLimit));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamGovLength));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamResolution));
            ChannelsGridItem.ResetOriginalValue(nameof(MainstreamNormalizedQuality));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamProfile));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamVideoEncoding));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamBitrateMode));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamBitrateLimit));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamFrameRateLimit));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamGovLength));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamResolution));
            ChannelsGridItem.ResetOriginalValue(nameof(SubstreamNormalizedQuality));
        }

        /// <summary>
        /// Sorts the candidates and finds the first one not below the value. A value above all
        /// candidates gets the largest, a value at or below the smallest gets the smallest, a
        /// single candidate is returned as is, and an empty set gives null. Between two neighbours
        /// the choice is by ratio, not difference, and equal ratios favour the upper one. Example:
        /// for 1000, 2000, 4000 and a value of 2500, the upper ratio is 4000 / 2500 = 1.6 and the
        /// lower is 2500 / 2000 = 1.25, so 2000 is returned.
        /// </summary>
        private static float? SelectClosest(float value, IEnumerable<float> items)
        {
            var list = items.OrderBy(x => x).ToList();
            if (list.Count == 0) return null;
            if (list.Count == 1) return list.First();
            int index = list.FindIndex(x => x.CompareTo(value) >= 0);
            if (index < 0) return list.Last();
            var result = list[index];
            if (index == 0) return result;
            if (result.CompareTo(value) == 0) return result;
            float higherRate = result / value;
            float lowerResult = list[index - 1];
            float lowerRate = value / lowerResult;
            bool isLowerCloser = lowerRate < higherRate;
            return isLowerCloser ? lowerResult : result;
        }

        /// <summary>
        /// Same selection as SelectClosest, but it compares widths only. Height merely orders
        /// entries of equal width, so among those the lowest height is found first. Example: with
        /// widths 640, 1280 and 1920 and a request 1600 wide, the upper ratio is 1920 / 1600 = 1.2
        /// against a lower ratio of 1600 / 1280 = 1.25, so the 1920-wide entry is returned.
        /// </summary>
        private static Resolution? SelectClosestResolution(Resolution resolution, IEnumerable<Resolution> resolutions)
        {
            var list = resolutions.OrderBy(x => x.Width).ThenBy(x => x.Height).ToList();
            if (list.Count == 0) return null;
            if (list.Count == 1) return list.First();
            int index = list.FindIndex(x => x.Width >= resolution.Width);
            if (index < 0) return list.Last();
            var result = list[index];
            if (index == 0) return result;
            if (result.Width == resolution.Width) return result;
            double higherRate = (double)result.Width / resolution.Width;
            Resolution lowerResult = list[index - 1];
            double lowerRate = (double)resolution.Width / lowerResult.Width;
            bool isLowerCloser = lowerRate < higherRate;
            return isLowerCloser ? lowerResult : result;
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int FolderId { get; private set; }

        /// <summary>
        /// Editable through SetServerId but not written back by Apply. The storage setters check
        /// against its current value.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ServerId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int RecordingGroupId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int SubstreamRecordingGroupId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int SubStreamStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public RecordingStreamTypes SubStreamStorageStreamTypes { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int EdgeStreamRecordingGroupId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int EdgeStreamStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int VideoLostTime { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public MotionDetectorModes MdMode { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MdMinimalFrameInterval { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MdSensitivity { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool MdUseLowResolutionStream { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool UseNewEngine { get; private set; }

        public void SetTitle(string value)
        {
            Title = value;
        }

        public void SetOrganizationId(int value)
        {
            FolderId = value;
        }

        public void SetServerId(int value)
        {
            ServerId = value;
        }

        public void SetRecordingGroupId(int value)
        {
            RecordingGroupId = value;
        }

        /// <summary>
        /// Ignored unless serverId equals this channel's current ServerId, so a storage id chosen
        /// for one server leaves channels on other servers unchanged.
        /// </summary>
        public void SetMainStorageId(int value, int serverId)
        {
            if (ServerId == serverId)
            {
                MainStorageId = value;
            }
        }

        public void SetSubstreamRecordingGroupId(int value)
        {
            SubstreamRecordingGroupId = value;
        }

        /// <summary>
        /// Same server check as SetMainStorageId.
        /// </summary>
        public void SetSubStreamStorageId(int value, int serverId)
        {
            if (ServerId == serverId)
            {
                SubStreamStorageId = value;
            }
        }

        public void SetSubStreamStorageStreamTypes(RecordingStreamTypes flags, bool value)
        {
            SubStreamStorageStreamTypes = SubStreamStorageStreamTypes.SetFlag(flags, value);
        }

        /// <summary>
        /// Ignored when the device model lacks the LocalRecording capability.
        /// </summary>
        public void SetEdgeStreamRecordingGroupId(int value)
        {
            if (IsEdgeRecordingApplicable)
            {
                EdgeStreamRecordingGroupId = value;
            }
        }

        /// <summary>
        /// Requires both the matching server and the LocalRecording capability.
        /// </summary>
        public void SetEdgeStreamStorageId(int value, int serverId)
        {
            if (ServerId == serverId && IsEdgeRecordingApplicable)
            {
                EdgeStreamStorageId = value;
            }
        }

        public void SetVideoLostTime(int value)
        {
            VideoLostTime = value;
        }

        /// <summary>
        /// Does nothing for channels with a non-zero ReplicationChannelId. Otherwise it sets
        /// UseNewEngine to true even when every argument is null. Each non-null argument overwrites
        /// its field, and the mode is resolved against the device model's MotionDetectorHardware
        /// capability.
        /// </summary>
        public void SetMotionDetector(MotionDetectorUpdateMode? mode, int? minimalFrameInterval, int? sensitivity, bool? useLowResolutionStream)
        {
            if (DeviceChannel.ReplicationChannelId != 0) return;
            UseNewEngine = true;
            if (minimalFrameInterval.HasValue)
            {
                MdMinimalFrameInterval = minimalFrameInterval.Value;
            }

            if (sensitivity.HasValue)
            {
                MdSensitivity = sensitivity.Value;
            }

            if (useLowResolutionStream.HasValue)
            {
                MdUseLowResolutionStream = useLowResolutionStream.Value;
            }

            if (mode.HasValue)
            {
                // The hardware-or-software choices fall back to a software mode when the device
                // model lacks hardware motion detection, while plain Hardware keeps the current
                // mode in that case. Any other value changes nothing.
                switch (mode.GetValueOrDefault())
                {
                    case MotionDetectorUpdateMode.Disabled:
                        MdMode = MotionDetectorModes.None;
                        break;
                    case MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance:
                        MdMode = DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.MotionDetectorHardware) ? MotionDetectorModes.Hardware : MotionDetectorModes.SoftwareHighSpeed;
                        break;
                    case MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy:
                        MdMode = DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.MotionDetectorHardware) ? MotionDetectorModes.Hardware : MotionDetectorModes.SoftwareAccurate;
                        break;
                    case MotionDetectorUpdateMode.Hardware:
                        MdMode = DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.MotionDetectorHardware) ? MotionDetectorModes.Hardware : MdMode;
                        break;
                    case MotionDetectorUpdateMode.SoftwareHighPerformance:
                        MdMode = MotionDetectorModes.SoftwareHighSpeed;
                        break;
                    case MotionDetectorUpdateMode.SoftwareHighAccuracy:
                        MdMode = MotionDetectorModes.SoftwareAccurate;
                        break;
                    default:
                        break;
                }
            }

            // Runs after the mode is decided, including when no mode was passed but the current
            // mode is Hardware or None. In those modes it replaces any interval, sensitivity or
            // low-resolution argument from this call with the helper's default interval for the
            // mode, a sensitivity of 900 and false.
            if (MdMode == MotionDetectorModes.Hardware || MdMode == MotionDetectorModes.None)
            {
                MdMinimalFrameInterval = CsObjectHelpers.GetDefaultMDMinimalFrameInterval(MdMode);
                MdSensitivity = 900;
                MdUseLowResolutionStream = false;
            }
        }

        private bool IsEdgeRecordingApplicable => DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.LocalRecording);

        private bool IsDevice => !DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.CloudConnector);
    }
}

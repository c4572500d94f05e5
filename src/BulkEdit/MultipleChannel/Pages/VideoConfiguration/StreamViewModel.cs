/*
 * Holds the bulk-edit values and choice lists for one video stream, main or sub, across a set of
 * channels, with the stream picked by the StreamType given at construction. Load reads each
 * setting from every channel and keeps a value only where all channels agree, leaving it null
 * where they differ, then resets change tracking and raises property notifications. UpdateOptions
 * rebuilds the choice lists from each channel's encoder configuration options for the matching
 * profile, merging and de-duplicating what the channels offer. The setters call Update when a
 * value changes, and UpdateOptions calls it once at the end.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Channel;
using VMSManagedDevices.Serialization.Data;
using Garvanex.Shell.Views.Common.GenericEditor;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.VideoConfiguration
{
    /// <summary>
    /// Each setting pairs a tracked selected value with a BindingList of choices; Load fills the
    /// values from channel data and UpdateOptions fills the lists.
    /// </summary>
    public class StreamViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Decides whether Load and UpdateOptions read the channels' main stream or substream
        /// fields and profile token; it is fixed for the object's lifetime.
        /// </summary>
        private readonly StreamType _streamType;

        public StreamViewModel(StreamType streamType)
        {
            _streamType = streamType;
        }

        #region Change-tracking properties

        /// <summary>
        /// The setter calls Update only when SetField returns true, so assigning an unchanged value
        /// triggers no update; every tracked setting below follows the same pattern.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<float?> BitrateLimit
        {
            get { return _bitrateLimit; }
            set
            {
                if (SetField(ref _bitrateLimit, value))
                    Update();
            }
        }
        /// <summary>
        /// Choices for BitrateLimit, filled by UpdateOptions with an empty first entry followed by
        /// distinct limits in ascending order.
        /// </summary>
        public BindingList<Helpers.O<float?>> BitrateLimits
        {
            get { return _bitrateLimits; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<BitrateMode?> BitrateMode
        {
            get { return _bitrateMode; }
            set
            {
                if (SetField(ref _bitrateMode, value))
                    Update();
            }
        }
        /// <summary>
        /// Choices for BitrateMode: an empty entry, then the modes offered by any matched options
        /// entry, in enum order.
        /// </summary>
        public BindingList<Helpers.O<BitrateMode?>> BitrateModes
        {
            get { return _bitrateModes; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<VideoEncoding?> Encoding
        {
            get { return _encoding; }
            set
            {
                if (SetField(ref _encoding, value))
                    Update();
            }
        }
        /// <summary>
        /// Choices for Encoding: an empty entry, then each distinct encoding from the matched
        /// options, in enum order.
        /// </summary>
        public BindingList<Helpers.O<VideoEncoding?>> Encodings
        {
            get { return _encodings; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<float?> FrameRate
        {
            get { return _frameRate; }
            set
            {
                if (SetField(ref _frameRate, value))
                    Update();
            }
        }
        /// <summary>
        /// Choices for FrameRate: an empty entry, then every distinct frame rate limit from the
        /// matched options, ascending.
        /// </summary>
        public BindingList<Helpers.O<float?>> FrameRates
        {
            get { return _frameRates; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<float?> GovLength
        {
            get { return _govLength; }
            set
            {
                if (SetField(ref _govLength, value))
                    Update();
            }
        }
        /// <summary>
        /// Keeps only its empty entry when the channels use more than one GovUnits value or when no
        /// channels are given.
        /// </summary>
        public BindingList<Helpers.O<float?>> GovLengths
        {
            get { return _govLengths; }
        }

        /// <summary>
        /// Set only by the Load helpers: the GovUnits shared by every channel, or null when
        /// channels differ or the list is empty. Unlike the settings around it, it has no
        /// TrackChanges attribute.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public GovUnits? GovUnits { get; private set; }

        /// <summary>
        /// Set by UpdateOptions to whether it received at least one channel.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsOptionsLoaded { get; set; }

        /// <summary>
        /// Holds only its empty entry unless some matched options entry has a QualityRange, in
        /// which case it also gets the fixed sequence from ConfigurationOptionsHelper.
        /// </summary>
        public BindingList<Helpers.O<float?>> NormalizedQualities
        {
            get { return _normalizedQualities; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<float?> NormalizedQuality
        {
            get { return _normalizedQuality; }
            set
            {
                if (SetField(ref _normalizedQuality, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<string> Profile
        {
            get { return _profile; }
            set
            {
                if (SetField(ref _profile, value))
                    Update();
            }
        }
        public BindingList<Helpers.O<string>> Profiles
        {
            get { return _profiles; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public Helpers.O<Resolution?> Resolution
        {
            get { return _resolution; }
            set
            {
                if (SetField(ref _resolution, value))
                    Update();
            }
        }
        /// <summary>
        /// Choices for Resolution, sorted by width and then height after the empty entry.
        /// </summary>
        public BindingList<Helpers.O<Resolution?>> Resolutions
        {
            get { return _resolutions; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the tracked settings from the channels for this object's stream type. ResetChanges
        /// and NotifyProperties(true) sit in the finally block, so they run even if a helper throws
        /// part-way, after whichever settings were already assigned.
        /// </summary>
        public void Load(IList<ChannelViewModel> channels)
        {
            try
            {
                if (_streamType == StreamType.Mainsteam)
                {
                    LoadMainstream(channels);
                }
                else
                {
                    LoadSubstream(channels);
                }
            }
            finally
            {
                ResetChanges();
                this.NotifyProperties(true);
            }
        }

        public void UpdateOptions(IList<ChannelViewModel> channels)
        {
            // Zero channels leaves this false and leaves every list with only its empty entry,
            // because the loop below never runs.
            IsOptionsLoaded = channels.Count > 0;

            // List-changed events for the lists are suspended until these using blocks end, which
            // happens before Update is called at the bottom.
            using (Profiles.SuspendListChangedEvents(true))
            using (Encodings.SuspendListChangedEvents(true))
            using (Resolutions.SuspendListChangedEvents(true))
            using (FrameRates.SuspendListChangedEvents(true))
            using (GovLengths.SuspendListChangedEvents(true))
            using (NormalizedQualities.SuspendListChangedEvents(true))
            using (BitrateModes.SuspendListChangedEvents(true))
            using (BitrateLimits.SuspendListChangedEvents(true))
            {
                Profiles.Clear();
                Encodings.Clear();
                // Every list except Profiles gets one Helpers.O built from a null value ahead of
                // the real choices, so it stays at index 0.
                Encodings.Add(new Helpers.O<VideoEncoding?>(new VideoEncoding?()));
                Resolutions.Clear();
                Resolutions.Add(new Helpers.O<Resolution?>(new Resolution?()));
                FrameRates.Clear();
                FrameRates.Add(new Helpers.O<float?>(new float?()));
                GovLengths.Clear();
                GovLengths.Add(new Helpers.O<float?>(new float?()));
                NormalizedQualities.Clear();
                NormalizedQualities.Add(new Helpers.O<float?>(new float?()));
                BitrateModes.Clear();
                BitrateModes.Add(new Helpers.O<BitrateMode?>(new BitrateMode?()));
                BitrateLimits.Clear();
                BitrateLimits.Add(new Helpers.O<float?>(new float?()));

                // The HashSets remove duplicates, so a value offered by several channels or
                // several options entries appears once. Both Range variables start null and are
                // created by the first options entry that supplies a range.
                var allEncodings = new HashSet<VideoEncoding>();
                var allResolutions = new HashSet<Resolution>();
                var allFrameRates = new HashSet<float>();
                Range<float> govRange = null;
                var govValues = new HashSet<float>();
                var allBitrateModes = new HashSet<BitrateMode>();
                Range<float> bitrateRange = null;
                var bitrateValues = new HashSet<float>();
                var hasNormalizedQuality = false;

                // Collected from every channel, including those without configuration options, to
                // decide below whether any gov lengths are offered.
                var allGovUnits = new HashSet<GovUnits>();

                foreach (var channel in channels)
                {
                    allGovUnits.Add(channel.GovUnits);

                    // A channel without options data still adds its GovUnits above but contributes
                    // no choices.
                    if (channel.OnvifConfigurationOptions?.VideoSourceConfiguration?.ProfileConfigurations != null)
                    {
                        // Picks the main stream or substream profile token; only the first profile
                        // configuration whose Token matches is used, and a channel with no match
                        // adds nothing.
                        var token = _streamType == StreamType.Mainsteam ? channel.MainstreamProfile : channel.SubstreamProfile;

                        var profileConfiguration = channel.OnvifConfigurationOptions.VideoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == token);
                        if (profileConfiguration != null)
                        {
                            // Each encoder options entry adds its encoding plus whatever optional
                            // collections it has; null collections are skipped.
                            foreach (var options in profileConfiguration.VideoEncoderConfigurationOptions)
                            {
                                var encoding = options.Encoding;
                                allEncodings.Add(encoding);

                                if (options.Resolutions != null)
                                {
                                    foreach (var resolution in options.Resolutions)
                                    {
                                        allResolutions.Add(resolution);
                                    }
                                }

                                if (options.FrameRateLimits != null)
                                {
                                    foreach (var frameRate in options.FrameRateLimits)
                                    {
                                        allFrameRates.Add(frameRate);
                                    }
                                }

                                // An explicit GovLengthList takes precedence, and the GovLengths
                                // range is read only for options entries without a list. Values
                                // from one entry's list and another entry's range all end up
                                // merged in govValues.
                                if (options.GovLengthList != null)
                                {
                                    foreach (var govValue in options.GovLengthList)
                                    {
                                        govValues.Add(govValue);
                                    }
                                }
                                else if (options.GovLengths != null)
                                {
                                    // Ranges from all entries merge into one covering range by
                                    // widening Min and Max. For example, ranges 1–10 and 50–60
                                    // give 1–60, so values in the gap between them are also
                                    // offered.
                                    if (govRange == null)
                                    {
                                        govRange = new Range<float>
                                        {
                                            Min = options.GovLengths.Min,
                                            Max = options.GovLengths.Max
                                        };
                                    }
                                    else
                                    {
                                        if (options.GovLengths.Min < govRange.Min)
                                            govRange.Min = options.GovLengths.Min;

                                        if (options.GovLengths.Max > govRange.Max)
                                            govRange.Max = options.GovLengths.Max;
                                    }
                                }

                                if (options.BitrateModes != null)
                                {
                                    foreach (var bitrateMode in options.BitrateModes)
                                    {
                                        allBitrateModes.Add(bitrateMode);
                                    }
                                }

                                // Same precedence as gov length: an explicit BitrateLimitList wins
                                // over BitrateLimitRange for that entry, and ranges are merged by
                                // widening.
                                if (options.BitrateLimitList != null)
                                {
                                    foreach (var bitrateValue in options.BitrateLimitList)
                                    {
                                        bitrateValues.Add(bitrateValue);
                                    }
                                }
                                else if (options.BitrateLimitRange != null)
                                {
                                    if (bitrateRange == null)
                                    {
                                        bitrateRange = new Range<float>
                                        {
                                            Min = options.BitrateLimitRange.Min,
                                            Max = options.BitrateLimitRange.Max
                                        };
                                    }
                                    else
                                    {
                                        if (options.BitrateLimitRange.Min < bitrateRange.Min)
                                            bitrateRange.Min = options.BitrateLimitRange.Min;

                                        if (options.BitrateLimitRange.Max > bitrateRange.Max)
                                            bitrateRange.Max = options.BitrateLimitRange.Max;
                                    }
                                }

                                // Only the presence of a QualityRange is recorded; its bounds are
                                // never read.
                                if (options.QualityRange != null)
                                {
                                    hasNormalizedQuality = true;
                                }
                            }
                        }
                    }
                }

                // encodings
                Encodings.AddRange(allEncodings.OrderBy(x => x).Select(x => new Helpers.O<VideoEncoding?>(x)));

                // resolutions
                Resolutions.AddRange(
                    allResolutions
                        .OrderBy(x => x.Width)
                        .ThenBy(x => x.Height)
                        .Select(x => new Helpers.O<Resolution?>(x))
                );

                // frame rate
                foreach (var frameRate in allFrameRates.OrderBy(x => x))
                {
                    // Frame rates are added in ascending order after the empty entry.
                    FrameRates.Add(new Helpers.O<float?>(frameRate));
                }

                // gov length
                if (govRange != null)
                {
                    // The merged range becomes discrete values through EnumerateGovLengths, and
                    // govValues drops any that also came from explicit lists.
                    foreach (var govValue in ConfigurationOptionsHelper.EnumerateGovLengths(govRange.Min, govRange.Max))
                    {
                        govValues.Add(govValue);
                    }
                }

                // Gov length choices require exactly one distinct GovUnits across all channels.
                // Two channels with the same units get the sorted values. Mixed units, or no
                // channels at all, leave only the empty entry.
                if (allGovUnits.Count == 1)
                {
                    foreach (var govValue in govValues.OrderBy(x => x))
                    {
                        GovLengths.Add(new Helpers.O<float?>(govValue));
                    }
                }

                // normalized quality
                if (hasNormalizedQuality)
                {
                    // The qualities offered come from ConfigurationOptionsHelper, not from the
                    // devices' ranges.
                    foreach (var normalizedQuality in ConfigurationOptionsHelper.EnumerateNormalizedQualities())
                    {
                        NormalizedQualities.Add(new Helpers.O<float?>(normalizedQuality));
                    }
                }

                // bitrate mode
                BitrateModes.AddRange(allBitrateModes.OrderBy(x => x).Select(x => new Helpers.O<BitrateMode?>(x)));

                // bitrate limit
                if (bitrateRange != null)
                {
                    // As with gov length, the merged bitrate range is expanded and combined with
                    // the explicit list values before sorting.
                    foreach (var bitrateValue in ConfigurationOptionsHelper.EnumerateBitrates(bitrateRange.Min, bitrateRange.Max))
                    {
                        bitrateValues.Add(bitrateValue);
                    }
                }

                // Unlike GovLengths, bitrate limits are added whatever the GovUnits are.
                foreach (var bitrateValue in bitrateValues.OrderBy(x => x))
                {
                    BitrateLimits.Add(new Helpers.O<float?>(bitrateValue));
                }
            }

            // Runs once, after all lists are rebuilt and event suspension has ended.
            Update();
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Each main stream setting starts from the first channel's value and becomes null as soon
        /// as any channel's value is not Equals to it. A null reference therefore means the
        /// channels disagree, while a Helpers.O built from a null channel value survives when every
        /// channel shares that null. Once a setting is null it is skipped for the remaining
        /// channels.
        /// </summary>
        private void LoadMainstream(IList<ChannelViewModel> channels)
        {
            // With no channels, first is null, so each setting becomes a Helpers.O built from
            // null, while govUnits and govLength stay null.
            var first = channels.FirstOrDefault();

            var profile = new Helpers.O<string>(first?.MainstreamProfile);
            var encoding = new Helpers.O<VideoEncoding?>(first?.MainstreamVideoEncoding);
            var resolution = new Helpers.O<Resolution?>(first?.MainstreamResolution);
            var frameRate = new Helpers.O<float?>(first?.MainstreamFrameRateLimit);
            var govUnits = first == null ? null : new GovUnits?(first.GovUnits);
            // govLength is created only when govUnits has a value, so an empty channel list gives
            // no gov length.
            var govLength = govUnits.HasValue ? new Helpers.O<float?>(first.MainstreamGovLength) : null;
            var normalizedQuality = new Helpers.O<float?>(first?.MainstreamNormalizedQuality);
            var bitrateMode = new Helpers.O<BitrateMode?>(first?.MainstreamBitrateMode);
            var bitrateLimit = new Helpers.O<float?>(first?.MainstreamBitrateLimit);

            // For example, frame rate limits 15, 15 and 30 clear frameRate at the third channel,
            // while 15, 15 and 15 keep it.
            foreach (var channel in channels)
            {
                if (profile != null && !profile.Equals(new Helpers.O<string>(channel.MainstreamProfile)))
                    profile = null;

                if (encoding != null && !encoding.Equals(new Helpers.O<VideoEncoding?>(channel.MainstreamVideoEncoding)))
                    encoding = null;

                if (resolution != null && !resolution.Equals(new Helpers.O<Resolution?>(channel.MainstreamResolution)))
                    resolution = null;

                if (frameRate != null && !frameRate.Equals(new Helpers.O<float?>(channel.MainstreamFrameRateLimit)))
                    frameRate = null;

                if (govLength != null && !govLength.Equals(new Helpers.O<float?>(channel.MainstreamGovLength)))
                    govLength = null;

                // A GovUnits mismatch also clears govLength, even when the lengths match, so a gov
                // length survives only when all channels share both units and length.
                if (govUnits.HasValue && !govUnits.Equals(channel.GovUnits))
                {
                    govUnits = null;
                    govLength = null;
                }

                if (normalizedQuality != null && !normalizedQuality.Equals(new Helpers.O<float?>(channel.MainstreamNormalizedQuality)))
                    normalizedQuality = null;

                if (bitrateMode != null && !bitrateMode.Equals(new Helpers.O<BitrateMode?>(channel.MainstreamBitrateMode)))
                    bitrateMode = null;

                if (bitrateLimit != null && !bitrateLimit.Equals(new Helpers.O<float?>(channel.MainstreamBitrateLimit)))
                    bitrateLimit = null;
            }

            // Assigned through the setters, so Update runs for each setting whose SetField call
            // returns true.
            Profile = profile;
            Encoding = encoding;
            Resolution = resolution;
            FrameRate = frameRate;
            GovLength = govLength;
            NormalizedQuality = normalizedQuality;
            BitrateMode = bitrateMode;
            BitrateLimit = bitrateLimit;
            // GovUnits is assigned last, through its private auto-property setter, which does not
            // call Update.
            GovUnits = govUnits;
        }

        /// <summary>
        /// Same agreement check as LoadMainstream, but reading the substream fields. The GovUnits
        /// rule is shared because each channel has a single GovUnits value for both streams.
        /// </summary>
        private void LoadSubstream(IList<ChannelViewModel> channels)
        {
            var first = channels.FirstOrDefault();

            var profile = new Helpers.O<string>(first?.SubstreamProfile);
            var encoding = new Helpers.O<VideoEncoding?>(first?.SubstreamVideoEncoding);
            var resolution = new Helpers.O<Resolution?>(first?.SubstreamResolution);
            var frameRate = new Helpers.O<float?>(first?.SubstreamFrameRateLimit);
            var govUnits = first == null ? null : new GovUnits?(first.GovUnits);
            var govLength = govUnits.HasValue ? new Helpers.O<float?>(first.SubstreamGovLength) : null;
            var normalizedQuality = new Helpers.O<float?>(first?.SubstreamNormalizedQuality);
            var bitrateMode = new Helpers.O<BitrateMode?>(first?.SubstreamBitrateMode);
            var bitrateLimit = new Helpers.O<float?>(first?.SubstreamBitrateLimit);

            foreach (var channel in channels)
            {
                if (profile != null && !profile.Equals(new Helpers.O<string>(channel.SubstreamProfile)))
                    profile = null;

                if (encoding != null && !encoding.Equals(new Helpers.O<VideoEncoding?>(channel.SubstreamVideoEncoding)))
                    encoding = null;

                if (resolution != null && !resolution.Equals(new Helpers.O<Resolution?>(channel.SubstreamResolution)))
                    resolution = null;

                if (frameRate != null && !frameRate.Equals(new Helpers.O<float?>(channel.SubstreamFrameRateLimit)))
                    frameRate = null;

                if (govLength != null && !govLength.Equals(new Helpers.O<float?>(channel.SubstreamGovLength)))
                    govLength = null;

                // As on the main stream, differing units clear both govUnits and govLength.
                if (govUnits.HasValue && !govUnits.Equals(channel.GovUnits))
                {
                    govUnits = null;
                    govLength = null;
                }

                if (normalizedQuality != null && !normalizedQuality.Equals(new Helpers.O<float?>(channel.SubstreamNormalizedQuality)))
                    normalizedQuality = null;

                if (bitrateMode != null && !bitrateMode.Equals(new Helpers.O<BitrateMode?>(channel.SubstreamBitrateMode)))
                    bitrateMode = null;

                if (bitrateLimit != null && !bitrateLimit.Equals(new Helpers.O<float?>(channel.SubstreamBitrateLimit)))
                    bitrateLimit = null;
            }

            Profile = profile;
            Encoding = encoding;
            Resolution = resolution;
            FrameRate = frameRate;
            GovLength = govLength;
            NormalizedQuality = normalizedQuality;
            BitrateMode = bitrateMode;
            BitrateLimit = bitrateLimit;
            GovUnits = govUnits;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Backing fields for the tracked settings; after Load, a null here means the loaded
        /// channels disagreed on that setting.
        /// </summary>
        private Helpers.O<float?> _bitrateLimit;
        private Helpers.O<BitrateMode?> _bitrateMode;
        private Helpers.O<VideoEncoding?> _encoding;
        private Helpers.O<float?> _frameRate;
        private Helpers.O<float?> _govLength;
        private Helpers.O<float?> _normalizedQuality;
        private Helpers.O<string> _profile;
        private Helpers.O<Resolution?> _resolution;

        /// <summary>
        /// The choice lists are readonly and are only cleared and refilled, so the same instances
        /// are exposed for the object's whole lifetime.
        /// </summary>
        private readonly BindingList<Helpers.O<float?>> _bitrateLimits = new BindingList<Helpers.O<float?>>();
        private readonly BindingList<Helpers.O<BitrateMode?>> _bitrateModes = new BindingList<Helpers.O<BitrateMode?>>();
        private readonly BindingList<Helpers.O<VideoEncoding?>> _encodings = new BindingList<Helpers.O<VideoEncoding?>>();
        private readonly BindingList<Helpers.O<float?>> _frameRates = new BindingList<Helpers.O<float?>>();
        private readonly BindingList<Helpers.O<float?>> _govLengths = new BindingList<Helpers.O<float?>>();
        private readonly BindingList<Helpers.O<float?>> _normalizedQualities = new BindingList<Helpers.O<float?>>();
        private readonly BindingList<Helpers.O<string>> _profiles = new BindingList<Helpers.O<string>>();
        private readonly BindingList<Helpers.O<Resolution?>> _resolutions = new BindingList<Helpers.O<Resolution?>>();

        #endregion
    }
}

/*
 * Holds the profile and encoder settings chosen for one video stream of a channel, main or sub,
 * and the lists of values each setting may take, built from the device's configuration options.
 * SetVideoSourceConfiguration and SetAllowedProfiles call Reload, which rebuilds Profiles and
 * KnownProfiles. Reload then calls LoadProfileConfiguration, which fills Encodings for the current
 * profile and calls LoadEncoding. LoadEncoding fills the remaining lists for that profile and
 * encoding. The Profile and Encoding setters run the same loaders. SetVideoStreamConfiguration
 * writes the backing fields directly and reloads once, and GetVideoStreamConfiguration reads the
 * current choices back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Logging;
using Csc.Resources;
using Garvanex.Shell.Properties;

using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public class StreamConfigurationViewModel : ChangeableViewModel
	{
		#region Constructors

		public StreamConfigurationViewModel(StreamType streamType)
		{
			BitrateLimits = new BindingList<float?>();
			BitrateModes = new BindingList<BitrateMode?>();
			Encodings = new BindingList<VideoEncoding?>();
			FrameRates = new BindingList<float?>();
			GovLengths = new BindingList<float?>();
			KnownProfiles = new BindingList<ProfileConfiguration>();
			NormalizedQualities = new BindingList<float?>();
			Profiles = new BindingList<ProfileConfiguration>();
			Resolutions = new BindingList<Resolution?>();

			// Stream type chooses which default configuration is picked, and it decides whether
			// the "No substream" entry with an empty token is offered.
			_streamType = streamType;

			Validation = ValidationType.Default | ValidationType.TrackEdits;

			// Each rule passes while no options are loaded or while the value is null, so an empty
			// view or an unset value raises no error. Otherwise the value must appear in its
			// matching list; for Profile, it is compared with the Token of each entry in Profiles.
			AddValidationRule(() => Profile, () => this, x => !IsOptionsLoaded || Profile == null || Profiles.Any(p => p.Token == Profile), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => Encoding, () => this, x => !IsOptionsLoaded || !Encoding.HasValue || Encodings.Any(p => p == Encoding), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => Resolution, () => this, x => !IsOptionsLoaded || !Resolution.HasValue || Resolutions.Any(p => p == Resolution), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => FrameRate, () => this, x => !IsOptionsLoaded || !FrameRate.HasValue || FrameRates.Any(p => p == FrameRate), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => GovLength, () => this, x => !IsOptionsLoaded || !GovLength.HasValue || GovLengths.Any(p => p == GovLength), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => NormalizedQuality, () => this, x => !IsOptionsLoaded || !NormalizedQuality.HasValue || NormalizedQualities.Any(p => p == NormalizedQuality), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => BitrateMode, () => this, x => !IsOptionsLoaded || !BitrateMode.HasValue || BitrateModes.Any(p => p == BitrateMode), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
			AddValidationRule(() => BitrateLimit, () => this, x => !IsOptionsLoaded || !BitrateLimit.HasValue || BitrateLimits.Any(p => p == BitrateLimit), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), Csc.Infrastructure.Validation.ValidationSeverity.Error);
		}

		#endregion

		#region Fields

		private readonly StreamType _streamType;
		/// <summary>
		/// Null means no filtering. A null entry admits the blank profile, and an empty-string
		/// entry admits "No substream"; any other entry admits the device profile with that token.
		/// </summary>
		private IList<string> _allowedProfiles;
		private float? _bitrateLimit;
		private BitrateMode? _bitrateMode;
		/// <summary>
		/// Set per stream type from the options' default configuration in
		/// SetVideoSourceConfiguration.
		/// </summary>
		private VideoStreamConfiguration _defaultVideoStreamConfiguration;
		private VideoEncoding? _encoding;
		private float? _frameRate;
		private float? _govLength;
		private float? _normalizedQuality;
		private string _profile;
		private Resolution? _resolution;
		/// <summary>
		/// Source of every option list; IsOptionsLoaded is true only while this is non-null.
		/// </summary>
		private VideoSourceConfiguration _videoSourceConfiguration;

		#endregion

		#region Properties

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public float? BitrateLimit
		{
			get => _bitrateLimit;
			set
			{
				// When SetField reports no change, Update is skipped, so assigning the same value
				// does nothing.
				if (!SetField(ref _bitrateLimit, value))
					return;

				Update();
			}
		}

		public BindingList<float?> BitrateLimits { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public BitrateMode? BitrateMode
		{
			get => _bitrateMode;
			set
			{
				if (!SetField(ref _bitrateMode, value))
					return;

				Update();
			}
		}

		public BindingList<BitrateMode?> BitrateModes { get; }

		public VideoStreamConfiguration DefaultVideoStreamConfiguration { get; set; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public VideoEncoding? Encoding
		{
			get => _encoding;
			set
			{
				if (!SetField(ref _encoding, value))
					return;

				// The dependent lists are rebuilt for the new encoding before Update runs. If the
				// encoding was cleared, LoadEncoding also nulls every dependent setting.
				LoadEncoding();

				Update();
			}
		}

		public BindingList<VideoEncoding?> Encodings { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public float? FrameRate
		{
			get => _frameRate;
			set
			{
				if (!SetField(ref _frameRate, value))
					return;

				Update();
			}
		}

		public BindingList<float?> FrameRates { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public float? GovLength
		{
			get => _govLength;
			set
			{
				if (!SetField(ref _govLength, value))
					return;

				Update();
			}
		}

		public BindingList<float?> GovLengths { get; }

		[NotifyPropertyChanged(false)]
		public bool IsOptionsLoaded => _videoSourceConfiguration != null;

		public BindingList<ProfileConfiguration> KnownProfiles { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public float? NormalizedQuality
		{
			get => _normalizedQuality;
			set
			{
				if (!SetField(ref _normalizedQuality, value))
					return;

				Update();
			}
		}

		public BindingList<float?> NormalizedQualities { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Profile
		{
			get => _profile;
			set
			{
				if (!SetField(ref _profile, value))
					return;

				// A null or empty profile drops the encoding through the field rather than the
				// setter, so the encoding cascade does not run here. LoadProfileConfiguration then
				// clears the dependent settings through LoadEncoding.
				if (String.IsNullOrEmpty(_profile))
					_encoding = null;

				LoadProfileConfiguration();

				Update();
			}
		}

		public BindingList<ProfileConfiguration> Profiles { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public Resolution? Resolution
		{
			get => _resolution;
			set
			{
				if (!SetField(ref _resolution, value))
					return;

				Update();
			}
		}

		public BindingList<Resolution?> Resolutions { get; }

		#endregion

		#region Methods

		public VideoStreamConfiguration GetVideoStreamConfiguration()
		{
			// An empty token is the "No substream" choice, so no configuration is produced. A null
			// Profile still yields a configuration whose token is null.
			if (Profile == "")
				return null;

			return new VideoStreamConfiguration()
			{
				ProfileToken = Profile,
				VideoEncoderConfiguration = new VideoEncoderConfiguration()
				{
					BitrateLimit = BitrateLimit,
					BitrateMode = BitrateMode,
					Encoding = Encoding,
					FrameRateLimit = FrameRate,
					GovLength = GovLength,
					NormalizedQuality = NormalizedQuality,
					Profile = null,
					Resolution = Resolution,
				},
			};
		}

		public void SetVideoStreamConfiguration(VideoStreamConfiguration configuration)
		{
			// Without a configuration, the main stream starts with a null profile token. The
			// substream starts with an empty token, which selects "No substream".
			if (configuration == null)
				configuration = _streamType == StreamType.Mainsteam ? new VideoStreamConfiguration() : new VideoStreamConfiguration { ProfileToken = "" };

			try
			{
				// Fields are written directly to bypass the setters' cascades and per-property
				// Update calls. The finally block reloads the lists and updates once, even when
				// the early return below is taken because there are no encoder settings.
				_profile = null;
				_encoding = null;
				_resolution = null;
				_frameRate = null;
				_govLength = null;
				_normalizedQuality = null;
				_bitrateMode = null;
				_bitrateLimit = null;

				_profile = configuration.ProfileToken;

				var data = configuration.VideoEncoderConfiguration;
				if (data == null)
					return;

				_encoding = data.Encoding;
				_resolution = data.Resolution;
				_frameRate = data.FrameRateLimit;
				_govLength = data.GovLength;
				_normalizedQuality = data.NormalizedQuality;
				_bitrateMode = data.BitrateMode;
				_bitrateLimit = data.BitrateLimit;
			}
			finally
			{
				LoadProfileConfiguration();

				Update();
			}
		}

		internal void SetAllowedProfiles(IList<string> allowedProfiles)
		{
			// Rebuilds every list under the new filter and revalidates the current selection.
			_allowedProfiles = allowedProfiles;

			Reload();
		}

		internal void SetVideoSourceConfiguration(OnvifConfigurationOptions data)
		{
			// Passing null clears the options, which makes IsOptionsLoaded false and turns the
			// validation rules into no-ops.
			_videoSourceConfiguration = data?.VideoSourceConfiguration;
			_defaultVideoStreamConfiguration = _streamType == StreamType.Mainsteam ? data?.DefaultOnvifConfiguration?.MainStreamConfiguration : data?.DefaultOnvifConfiguration?.SubStreamConfiguration;

			Reload();

			// Assigned after Reload, so the lists already reflect the new options.
			DefaultVideoStreamConfiguration = _defaultVideoStreamConfiguration;
		}

		/// <summary>
		/// Read from the first options entry of the first profile that has encoder options. It
		/// falls back to the enum default when there is none.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public GovUnits GovUnits => _videoSourceConfiguration?.ProfileConfigurations?.FirstOrDefault(x => x.VideoEncoderConfigurationOptions != null)?.VideoEncoderConfigurationOptions?.FirstOrDefault()?.GovUnits ?? default(GovUnits);

		private void LoadEncoding()
		{
			// Without an encoding no dependent value can be valid. Each value is cleared through
			// its setter, so each change also runs Update.
			if (!Encoding.HasValue)
			{
				Resolution = null;
				FrameRate = null;
				GovLength = null;
				NormalizedQuality = null;
				BitrateMode = null;
				BitrateLimit = null;
			}

			// The six lists are rebuilt inside suspension scopes that the using blocks release
			// even on the early returns below.
			using (Resolutions.SuspendListChangedEvents())
			using (FrameRates.SuspendListChangedEvents())
			using (GovLengths.SuspendListChangedEvents())
			using (NormalizedQualities.SuspendListChangedEvents())
			using (BitrateModes.SuspendListChangedEvents())
			using (BitrateLimits.SuspendListChangedEvents())
			{
				Resolutions.Clear();
				// Each list starts with a null entry so "no value" is selectable. An early return
				// leaves only this entry.
				Resolutions.Add(null);
				FrameRates.Clear();
				FrameRates.Add(null);
				GovLengths.Clear();
				GovLengths.Add(null);
				NormalizedQualities.Clear();
				NormalizedQualities.Add(null);
				BitrateModes.Clear();
				BitrateModes.Add(null);
				BitrateLimits.Clear();
				BitrateLimits.Add(null);

				if (_videoSourceConfiguration == null)
					return;

				var profile = _videoSourceConfiguration.ProfileConfigurations.FirstOrDefault(x => x.Token == _profile);
				if (profile == null)
					return;

				// Picks the first options entry whose encoding equals the current one. With no
				// encoding, only an entry whose Encoding is null can match.
				var videoEncoderConfigurationOptions = profile.VideoEncoderConfigurationOptions?.FirstOrDefault(x => x.Encoding == Encoding);
				if (videoEncoderConfigurationOptions == null)
					return;

				if (videoEncoderConfigurationOptions.Resolutions != null)
					foreach (var item in videoEncoderConfigurationOptions.Resolutions)
						Resolutions.Add(item);

				if (videoEncoderConfigurationOptions.FrameRateLimits != null)
					foreach (var item in videoEncoderConfigurationOptions.FrameRateLimits)
						FrameRates.Add(item);

				// An explicit list of GOV lengths takes precedence. Otherwise the Min..Max range
				// is expanded into values by the helper.
				if (videoEncoderConfigurationOptions.GovLengthList != null)
				{
					foreach (var item in videoEncoderConfigurationOptions.GovLengthList)
						GovLengths.Add(item);
				}
				else if (videoEncoderConfigurationOptions.GovLengths != null)
				{
					foreach (var item in ConfigurationOptionsHelper.EnumerateGovLengths(videoEncoderConfigurationOptions.GovLengths.Min, videoEncoderConfigurationOptions.GovLengths.Max))
						GovLengths.Add(item);
				}

				// The quality range only gates the list; the values come from the helper and do
				// not depend on the range's bounds.
				if (videoEncoderConfigurationOptions.QualityRange != null)
					foreach (var item in ConfigurationOptionsHelper.EnumerateNormalizedQualities())
						NormalizedQualities.Add(item);

				if (videoEncoderConfigurationOptions.BitrateModes != null)
					foreach (var item in videoEncoderConfigurationOptions.BitrateModes)
						BitrateModes.Add(item);

				// Same precedence as GOV lengths: the explicit bitrate list first, else the
				// expanded Min..Max range.
				if (videoEncoderConfigurationOptions.BitrateLimitList != null)
				{
					foreach (var item in videoEncoderConfigurationOptions.BitrateLimitList)
						BitrateLimits.Add(item);
				}
				else if (videoEncoderConfigurationOptions.BitrateLimitRange != null)
				{
					foreach (var item in ConfigurationOptionsHelper.EnumerateBitrates(videoEncoderConfigurationOptions.BitrateLimitRange.Min, videoEncoderConfigurationOptions.BitrateLimitRange.Max))
						BitrateLimits.Add(item);
				}
			}
		}

		private void LoadProfileConfiguration()
		{
			using (Encodings.SuspendListChangedEvents())
			{
				// Encodings holds null, then one entry per options entry of the current profile,
				// in order. Two entries with the same encoding therefore appear twice.
				Encodings.Clear();
				Encodings.Add(null);

				var profile = _videoSourceConfiguration?.ProfileConfigurations.FirstOrDefault(x => x.Token == Profile);
				if (profile?.VideoEncoderConfigurationOptions != null)
				{
					foreach (var item in profile.VideoEncoderConfigurationOptions)
						Encodings.Add(item.Encoding);
				}
			}

			// Same rule as in the Profile setter. It is needed here because
			// SetVideoStreamConfiguration and Reload reach this method without passing through
			// that setter.
			if (String.IsNullOrEmpty(Profile))
				_encoding = null;

			LoadEncoding();
		}

		private void Reload()
		{
			using (Profiles.SuspendListChangedEvents())
			{
				Profiles.Clear();

				// Example: a substream with device profiles p1 and p2 and allowed tokens {"",
				// "p1"} gets [No substream, p1]. With no filter it gets [blank, No substream, p1,
				// p2].
				if (_allowedProfiles == null || _allowedProfiles.Contains((string)null))
					Profiles.Add(new ProfileConfiguration());

				if (_streamType == StreamType.Substream && (_allowedProfiles == null || _allowedProfiles.Contains("")))
					Profiles.Add(new ProfileConfiguration()
					{
						Name = Resources.StreamConfigurationViewModel_No_substream,
						Token = "",
					});

				if (_videoSourceConfiguration?.ProfileConfigurations != null)
				{
					foreach (var item in _videoSourceConfiguration.ProfileConfigurations)
					{
						if (_allowedProfiles == null || _allowedProfiles.Contains(item.Token))
							Profiles.Add(item);
					}
				}
			}

			// KnownProfiles ignores the allowed filter and has no blank entry: all device
			// profiles, preceded by "No substream" on a substream.
			using (KnownProfiles.SuspendListChangedEvents())
			{
				KnownProfiles.Clear();

				if (_streamType == StreamType.Substream)
					KnownProfiles.Add(new ProfileConfiguration()
					{
						Name = Resources.StreamConfigurationViewModel_No_substream,
						Token = "",
					});

				if (_videoSourceConfiguration?.ProfileConfigurations != null)
				{
					foreach (var item in _videoSourceConfiguration.ProfileConfigurations)
						KnownProfiles.Add(item);
				}
			}

			// Refreshes Encodings and the dependent lists for the current Profile, whose value
			// Reload leaves unchanged even if the profile is no longer listed. Validation then
			// flags it if it is missing.
			LoadProfileConfiguration();

			Update();
		}

		#endregion

		//class StreamConfigurationViewModel end
	}

	//namespace end
}

/*
 * Backs a channel's RTSP settings page. Load reads the stored RTSP element from the channel's
 * configuration data into bindable properties, and GetRtspConfiguration turns those properties
 * back into a configuration object for the shared map. Device options arrive separately: OnParent
 * hooks the parent channel's read task, and ReadConfigurationOptions passes the result to
 * LoadConfigurationOptions. That method fills the stream-type list, the default port and the "Has"
 * flags that decide which optional settings are written. The options may arrive before or after
 * Load, so the values they pick depend on whether _originalConfiguration is already set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using DeviceModelFeature = Csc.Data.DeviceModelFeature;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class RtspDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        private bool _addAcceptHeaderForDescribe;
        private bool _jpegDimensionOverflow;
        /// <summary>
        /// Holds the element read by Load, or null if the channel had none.
        /// LoadConfigurationOptions prefers its values over the device defaults.
        /// </summary>
        private RtspConfiguration _originalConfiguration;
        private bool _overridePort;
        [TrackChanges]
        private int? _port;
        private bool _processRtpExtensionData;
        private ICSObject _resource;
        private RtspStreamType _rtspStreamType;
        private bool _useBasicAuth;
        private bool _usePortForDescribe;

        public RtspDetailViewModel()
        {
            RtspStreamTypes = new BindingList<RtspStreamType>();

            // The port is validated only while OverridePort is set, and a null _port is checked as
            // 0.
            AddValidationRule(() => Port, () => this, x => !OverridePort || ValidationHelpers.IsValidPort(_port.GetValueOrDefault()),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // Passes while no options have been loaded; after that, the chosen stream type must be
            // one of the listed types.
            AddValidationRule(() => RtspStreamType, () => this, x => RtspConfigurationOptions == null || RtspStreamTypes.Any(p => p == RtspStreamType),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool OverridePort
        {
            get => _overridePort;
            set => SetField2(ref _overridePort, value);
        }

        [NotifyPropertyChanged(false)]
        public int? Port
        {
            // When not overriding, the device default is shown instead, and it stays null until
            // options are loaded. The setter always writes _port, whatever OverridePort is.
            get => _overridePort
                ? _port
				: DefaultPort;
			set => SetField2(ref _port, value);
        }

        [NotifyPropertyChanged(false)]
        public int? DefaultPort { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool UseBasicAuth
        {
            get => _useBasicAuth;
            set => SetField2(ref _useBasicAuth, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool UsePortForDescribe
        {
            get => _usePortForDescribe;
            set => SetField2(ref _usePortForDescribe, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool AddAcceptHeaderForDescribe
        {
            get => _addAcceptHeaderForDescribe;
            set => SetField2(ref _addAcceptHeaderForDescribe, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool ProcessRtpExtensionData
        {
            get => _processRtpExtensionData;
            set => SetField2(ref _processRtpExtensionData, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool JpegDimensionOverflow
        {
            get => _jpegDimensionOverflow;
            set => SetField2(ref _jpegDimensionOverflow, value);
        }

        [NotifyPropertyChanged(false)]
        public bool HasJpegDimensionOverflow { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool HasProcessRtpExtensionData { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool HasUsePortForDescribe { get; private set;  }

        [NotifyPropertyChanged(false)]
        public bool HasAddAcceptHeaderForDescribe { get; private set; }

        [NotifyPropertyChanged(false)]
        public RtspConfigurationOptions RtspConfigurationOptions { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public RtspStreamType RtspStreamType
        {
            get => _rtspStreamType;
            set => SetField2(ref _rtspStreamType, value);
        }

        public BindingList<RtspStreamType> RtspStreamTypes { get; }

        /// <summary>
        /// The cast throws if the parent is not a ChannelViewModel.
        /// </summary>
        private ChannelViewModel ChannelViewModel => (ChannelViewModel)ParentViewModel;


        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // Overwrites any entry already under the RTSP key with a freshly built configuration.
            configuration[DeviceModelFeature.ChannelRtsp] = GetRtspConfiguration();
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var channel = (DeviceChannel)_resource;

            var rtspConfiguration = ConfigSerializer.Default.GetElement<RtspConfiguration>(channel.ConfigurationData, DeviceModelFeature.ChannelRtsp);

            _originalConfiguration = rtspConfiguration;

            // If the channel has no stored port, 554 goes into _port and OverridePort becomes
            // false. For example, a stored port of 8554 gives Port 8554 and OverridePort true.
            Port = rtspConfiguration?.Port ?? 554;
            OverridePort = rtspConfiguration?.Port != null;
            RtspStreamType = rtspConfiguration?.RtspStreamType ?? default;
            UseBasicAuth = rtspConfiguration?.UseBasicAuth ?? default;
            UsePortForDescribe = rtspConfiguration?.UsePortForDescribe ?? default;
            // A missing accept-header value loads as true, which matches GetRtspConfiguration
            // writing null for true.
            AddAcceptHeaderForDescribe = rtspConfiguration?.AddAcceptHeaderForDescribe ?? true;
            JpegDimensionOverflow = rtspConfiguration?.JpegDimensionOverflow ?? default;
            ProcessRtpExtensionData = rtspConfiguration?.ProcessRtpExtensionData ?? default;

            // Called after every assignment, so the values just loaded are the state ResetChanges
            // sees.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Nothing is written here; this page's settings leave only through the object built by
        /// GetRtspConfiguration.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            base.OnParent(viewModel);

            if (!(viewModel is ChannelViewModel channelViewModel))
                return;

            // The handler runs each time the parent starts a configuration read, so every read
            // reaches ReadConfigurationOptions.
            channelViewModel.ConfigurationReadTaskStarted += (o, e) => ReadConfigurationOptions(e.Task, e.CancellationToken);
        }

        private RtspConfiguration GetRtspConfiguration()
        {
            // Values equal to their defaults are written as null. A false UseBasicAuth writes
            // null. A true AddAcceptHeaderForDescribe writes null, and only a supported, unchecked
            // one writes false. A flag the device does not support is written as null whatever its
            // property holds.
            var configuration = new RtspConfiguration
            {
                Port = OverridePort
                            ? Port
                            : (int?)null,
                RtspStreamType = RtspStreamType,
                UseBasicAuth = UseBasicAuth ? (bool?)true : null,
                UsePortForDescribe = HasUsePortForDescribe
                                        ? UsePortForDescribe
                                        : (bool?)null,
                AddAcceptHeaderForDescribe = HasAddAcceptHeaderForDescribe
                                                ? AddAcceptHeaderForDescribe
                                                    ? (bool?)null
                                                    : false
                                                : (bool?)null,
                JpegDimensionOverflow = HasJpegDimensionOverflow
                                            ? JpegDimensionOverflow
                                            : (bool?)null,
                ProcessRtpExtensionData = HasProcessRtpExtensionData
                                            ? ProcessRtpExtensionData
                                            : (bool?)null
            };

            return configuration;
        }

        private void LoadConfigurationOptions(RtspConfigurationOptions options)
        {
            // Only the stream types, the default port and the two describe flags are reset here.
            // HasProcessRtpExtensionData, HasJpegDimensionOverflow and all the setting values keep
            // what they held.
            if (options == null)
            {
                RtspStreamTypes.Clear();
                DefaultPort = null;
                HasUsePortForDescribe = false;
                HasAddAcceptHeaderForDescribe = false;

                return;
            }

            // The list is cleared and refilled inside SuspendListChangedEvents, so the rebuild is
            // wrapped as one block rather than raising an event per item.
            using (RtspStreamTypes.SuspendListChangedEvents(true))
            {
                RtspStreamTypes.Clear();

                if (options.SupportedRtspStreamTypes != null)
                    foreach (var streamType in options.SupportedRtspStreamTypes)
                        RtspStreamTypes.Add(streamType);
            }

            DefaultPort = options.DefaultPort;
            HasUsePortForDescribe = options.HasUsePortForDescribe;
            // Each supported setting takes the stored value first, then the device default, then a
            // fallback. An unsupported one is set to false. For example, if the setting is
            // supported, nothing is stored and the device gives no default, UsePortForDescribe
            // becomes false.
            UsePortForDescribe = options.HasUsePortForDescribe
                                    ? _originalConfiguration?.UsePortForDescribe ?? options.DefaultUsePortForDescribe ?? default
                                    : default;
            HasAddAcceptHeaderForDescribe = options.HasAddAcceptHeaderForDescribe;
            // The fallback here is true, not false. So a supported setting with no stored value
            // and no device default shows as checked and is later written as null.
            AddAcceptHeaderForDescribe = options.HasAddAcceptHeaderForDescribe
                                            ? _originalConfiguration?.AddAcceptHeaderForDescribe ?? options.DefaultAddAcceptHeaderForDescribe ?? true
                                            : default;
            HasProcessRtpExtensionData = options.HasProcessRtpExtensionData;
            ProcessRtpExtensionData = options.HasProcessRtpExtensionData
                                            ? _originalConfiguration?.ProcessRtpExtensionData ?? options.DefaultProcessRtpExtensionData ?? default
                                            : default;
            HasJpegDimensionOverflow = options.HasJpegDimensionOverflow;
            JpegDimensionOverflow = options.HasJpegDimensionOverflow
                                        ? _originalConfiguration?.JpegDimensionOverflow ?? options.DefaultJpegDimensionOverflow ?? default
                                        : default;
        }

        /// <summary>
        /// An async void handler, started from the parent's read event, so nothing awaits it and
        /// its exceptions are caught here.
        /// </summary>
        private async void ReadConfigurationOptions(Task<ChannelConfigurationDefinitions> task, CancellationToken cancellationToken)
        {
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the properties below
                // are set on the same context that started the read.
                var result = await task.ConfigureAwait(true);

                // A read that was cancelled while in flight leaves the current options in place,
                // even if its task completed.
                cancellationToken.ThrowIfCancellationRequested();

                // A null result passes null configuration to GetElement.
                var configurationOptions = ConfigSerializer.Default.GetElement<RtspConfigurationOptions>(result?.Configuration, DeviceModelFeature.ChannelRtsp);

                // Stored before LoadConfigurationOptions runs, so the stream-type validation rule
                // starts checking against the list it builds.
                RtspConfigurationOptions = configurationOptions;

                LoadConfigurationOptions(configurationOptions);
            }
            catch (OperationCanceledException)
            {
                // Do nothing
            }
            catch (Exception)
            {
                // The read failed; the page keeps its current options.
            }
            finally
            {
                // Runs after success, cancellation and failure alike.
                Update();
            }
        }
    }
}

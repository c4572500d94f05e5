/*
 * Edits the edge settings of a device channel: rate control, timestamp trust, time adjustment,
 * immediate play and a port choice. Load reads the stored EdgeConfiguration out of the channel's
 * configuration data. When the parent ChannelViewModel starts reading configuration definitions,
 * the EdgeConfigurationOptions that come back fill any unset values with defaults and decide which
 * settings apply. The port is kept as one nullable int: 0 means the RTSP port, a negative value
 * means no override, and a positive value is a custom port. SetPort and GetPort convert between
 * that int and the three port properties, and IConfigurationMapUpdater.Update writes the values
 * back into the configuration map.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using CentralServer;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using DeviceModelFeature = Csc.Data.DeviceModelFeature;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class EdgeDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        /// <summary>
        /// Rtsp is stored as port 0, and Custom stores whatever Port holds.
        /// </summary>
        public enum EdgePortOption
        {
            Rtsp,
            Custom
        }

        private bool? _adjustTime;
        private EdgeConfiguration _configuration;
        private bool? _immediatePlay;
        private int? _port;
        private EdgePortOption _portOption;
        private bool? _rateControl;
        private ICSObject _resource;
        private bool? _trustTimestamp;
        private bool? _overridePort;

        public EdgeDetailViewModel()
        {
            // The port is checked only when options are known and have a port, OverridePort is
            // true or null, and Custom is chosen. A null Port becomes 0 and fails the Port > 0
            // test.
            AddValidationRule(() => Port, () => this, x =>
            {
                if (EdgeConfigurationOptions != null && EdgeConfigurationOptions.HasPort
                && OverridePort != false
                && PortOption == EdgePortOption.Custom)
                {
                    return Port.GetValueOrDefault().IsValidPort() && Port > 0;
                }

                return true;
            }, x => String.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool? AdjustTime
        {
            get => _adjustTime;

            set => SetField(ref _adjustTime, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool? OverridePort
        {
            get => _overridePort;
            set => SetField(ref _overridePort, value);
        }

        [NotifyPropertyChanged(false)]
        public EdgeConfigurationOptions EdgeConfigurationOptions { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? RateControl
        {
            get { return _rateControl; }
            set { SetField(ref _rateControl, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? TrustTimestamp
        {
            get { return _trustTimestamp; }
            set { SetField(ref _trustTimestamp, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? ImmediatePlay
        {
            get { return _immediatePlay; }
            set { SetField(ref _immediatePlay, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public EdgePortOption PortOption
        {
            get { return _portOption; }
            set { SetField(ref _portOption, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? Port
        {
            get { return _port; }
            set { SetField(ref _port, value); }
        }

        void IConfigurationMapUpdater.Update(System.Collections.Generic.IDictionary<string, object> configuration)
        {
            // A feature is dropped to null only when options say the device lacks it. Before
            // options arrive the "?. != false" test is true, so every value is written. For
            // example, HasRateControl false writes RateControl as null.
            configuration[DeviceModelFeature.ChannelEdge] = new EdgeConfiguration
            {
                RateControl = EdgeConfigurationOptions?.HasRateControl != false ? RateControl : default(bool?),
                TrustTimestamp = EdgeConfigurationOptions?.HasTrustTimestamp != false ? TrustTimestamp : default(bool?),
                AdjustTime = EdgeConfigurationOptions?.HasAdjustTime != false ? AdjustTime : default(bool?),
                ImmediatePlay = EdgeConfigurationOptions?.HasImmediatePlay != false ? ImmediatePlay : default(bool?),
                Port = EdgeConfigurationOptions?.HasPort != false ? GetPort() : default(int?)
            };
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var channel = (DeviceChannel)_resource;
            // If no edge element is found, config is null. Every value below then becomes null,
            // and SetPort(null) selects the RTSP override.
            var config = VMSManagedDevices.Serialization.ConfigSerializer.Default.GetElement<EdgeConfiguration>(channel.ConfigurationData, DeviceModelFeature.ChannelEdge);
            _configuration = config;

            RateControl = config?.RateControl;
            TrustTimestamp = config?.TrustTimestamp;
            AdjustTime = config?.AdjustTime;
            ImmediatePlay = config?.ImmediatePlay;

            SetPort(config?.Port);

            // Loaded values become the baseline, so they do not count as edits.
            ResetChanges();
            Update();
        }

        /// <summary>
        /// Nothing is written to the request here.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request) { }

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            base.OnParent(viewModel);

            if (!(viewModel is ChannelViewModel channel))
            {
                return;
            }

            // A read is started for every ConfigurationReadTaskStarted raised by the parent, and
            // the handler is never removed.
            channel.ConfigurationReadTaskStarted += (o, e) => ReadConfigurationOptions(e.Task, e.CancellationToken);
        }

        /// <summary>
        /// Turns the three port properties back into the stored int. OverridePort true with Rtsp
        /// gives 0. Custom with Port 554 gives 554, and Custom with Port null gives 0. OverridePort
        /// false gives -1.
        /// </summary>
        private int? GetPort()
        {
            if (OverridePort == true)
            {
                switch (PortOption)
                {
                    case EdgePortOption.Rtsp:
                        return 0;
                    case EdgePortOption.Custom:
                        return Port.GetValueOrDefault();
                    default:
                        return 0;
                }
            }
            else if (OverridePort == false)
            {
                return -1;
            }

            // return null for indeterminate.
            return null;
        }

        private void LoadConfigurationOptions(EdgeConfigurationOptions options)
        {
            if (options is null)
            {
                return;
            }

            // Only values still null after Load take defaults, so stored settings are never
            // overwritten.
            if (!AdjustTime.HasValue)
            {
                AdjustTime = options.DefaultEdgeConfiguration.AdjustTime;
            }

            if (!RateControl.HasValue)
            {
                RateControl = options.DefaultEdgeConfiguration.RateControl;
            }

            if (!TrustTimestamp.HasValue)
            {
                TrustTimestamp = options.DefaultEdgeConfiguration.TrustTimestamp;
            }

            if (!ImmediatePlay.HasValue)
            {
                ImmediatePlay = options.DefaultEdgeConfiguration.ImmediatePlay;
            }

            // This tests the loaded configuration, not the Port property, because Port is also
            // null for the RTSP and no-override choices.
            if (_configuration?.Port == null)
            {
                SetPort(options.DefaultEdgeConfiguration.Port);
            }
        }

        /// <summary>
        /// Runs as async void, so nothing awaits it. The catch blocks keep exceptions from escaping
        /// the method.
        /// </summary>
        private async void ReadConfigurationOptions(System.Threading.Tasks.Task<ChannelConfigurationDefinitions> task, System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                var config = await task;
                // A cancellation that arrives after the task has finished still stops the options
                // from being applied.
                cancellationToken.ThrowIfCancellationRequested();
                var options = VMSManagedDevices.Serialization.ConfigSerializer.Default.GetElement<EdgeConfigurationOptions>(config?.Configuration, DeviceModelFeature.ChannelEdge);
                EdgeConfigurationOptions = options;
                LoadConfigurationOptions(options);
            }
            catch (OperationCanceledException)
            {
                //ignore the exception
            }
            catch (Exception)
            {
                // A failed read leaves the options as they were.
            }
            finally
            {
                // Runs on success, cancellation and failure alike.
                Update();
            }
        }

        private void SetPort(int? port)
        {
            // A null port counts as 0 here, so a missing value selects the RTSP port with override
            // on.
            if (port.GetValueOrDefault() == 0)
            {
                OverridePort = true;
                PortOption = EdgePortOption.Rtsp;
                Port = null;
            }
            else if (port < 0)
            {
                OverridePort = false;
                PortOption = EdgePortOption.Rtsp;
                Port = null;
            }
            else
            {
                OverridePort = true;
                PortOption = EdgePortOption.Custom;
                Port = port;
            }
        }
    }
}

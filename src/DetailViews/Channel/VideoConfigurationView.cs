/*
 * Shows and edits a channel's ONVIF video settings as two side-by-side stream panels, main stream
 * on the left and sub stream on the right. When the view binds, it ties the header text to the
 * view model's Title and gives each panel its stream sub view model; when it unbinds, it takes
 * them away again. The view model reads a stored OnvifConfiguration from the channel's
 * configuration data in Load. It receives the device's option definitions asynchronously when a
 * parent ChannelViewModel starts a configuration read. It writes both streams back into the
 * configuration dictionary through IConfigurationMapUpdater.Update. ConfigurationOptionsHelper
 * builds the choice lists for bitrate, GovLength and quality.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using DeviceModelFeature = Csc.Data.DeviceModelFeature;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class VideoConfigurationView: DetailPageView
    {
        private IContainer components;
        /// <summary>
        /// Grid with the two headings in row 0 and the stream panels in row 1; column 0 is the main
        /// stream and column 1 the sub stream.
        /// </summary>
        private CscTableLayoutPanel _table;
        private CscHeading2 cscHeading21;
        private CscScrollableControl _container;
        private CscHeading2 cscHeading22;
        private StreamConfigurationView _mainStream;
        private StreamConfigurationView _subStream;

        public VideoConfigurationView()
        {
            InitializeComponent();

            ViewModelType = typeof(VideoConfigurationMapViewModel);
            ViewModelBinding += DataSourceConfigurationView_ViewModelBinding;
            ViewModelUnbinding += VideoConfigurationView_ViewModelUnbinding;

            // Draws thin cell lines and an outer border, coloured from the disabled text colour.
            _table.LineWidth = 0.2f;
            _table.LineColor = UiGlobals.DisabledTextColor.ChangeColorBrightness(0.9f);
            _table.DrawLines = true;
            _table.DrawOuterLines = true;
        }

        private void DataSourceConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast depends on ViewModelType being set to VideoConfigurationMapViewModel in the
            // constructor; any other view model type would throw here.
            var context = (VideoConfigurationMapViewModel)ViewModel!;

            ControlBindings.AddOneWayBinding(
                Header,
                x => x.Text,
                context,
                x => x.Title);

            // The panels borrow sub view models that belong to the map view model; the unbinding
            // handler clears them again.
            _mainStream.ViewModel = context.MainStreamConfigurationViewModel;
            _subStream.ViewModel = context.SubStreamConfigurationViewModel;

            // Registers an error manager on the whole view model, so validation errors, including
            // the cross-stream profile rule, are shown on the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        private void VideoConfigurationView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detaches both panels so they stop showing and editing the previous channel's
            // streams.
            _mainStream.ViewModel = null;
            _subStream.ViewModel = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VideoConfigurationView));
            this._table = new CscTableLayoutPanel();
            this.cscHeading22 = new CscHeading2();
            this.cscHeading21 = new CscHeading2();
            this._mainStream = new StreamConfigurationView();
            this._subStream = new StreamConfigurationView();
            this._container = new CscScrollableControl();
            this._table.SuspendLayout();
            this._container.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this.cscHeading22, 1, 0);
            this._table.Controls.Add(this.cscHeading21, 0, 0);
            this._table.Controls.Add(this._mainStream, 0, 1);
            this._table.Controls.Add(this._subStream, 1, 1);
            this._table.Name = "_table";
            // 
            // cscHeading22
            // 
            resources.ApplyResources(this.cscHeading22, "cscHeading22");
            this.cscHeading22.IsLineVisible = false;
            this.cscHeading22.Name = "cscHeading22";
            // 
            // cscHeading21
            // 
            resources.ApplyResources(this.cscHeading21, "cscHeading21");
            this.cscHeading21.IsLineVisible = false;
            this.cscHeading21.Name = "cscHeading21";
            // 
            // _mainStream
            // 
            resources.ApplyResources(this._mainStream, "_mainStream");
            this._mainStream.Name = "_mainStream";
            // 
            // _subStream
            // 
            resources.ApplyResources(this._subStream, "_subStream");
            this._subStream.Name = "_subStream";
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.BackColor = Color.Transparent;
            this._container.ControlDockStyle = DockStyle.Top;
            this._container.Panel.Controls.Add(this._table);
            this._container.Name = "_container";
            // 
            // VideoConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Name = "VideoConfigurationView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class VideoConfigurationMapViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        /// <summary>
        /// Holds the stored configuration from the last Load that found one.
        /// </summary>
        private OnvifConfiguration? _configuration;
        /// <summary>
        /// Holds the last device options read; the public OnvifConfigurationOptions property is set
        /// to the same object.
        /// </summary>
        private OnvifConfigurationOptions? _onvifConfigurationOptions;
        private CentralServer.DeviceChannel? _resource;
        private string? _title;

        #region Properties

        /// <summary>
        /// A header.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }

        [TrackChanges(TrackChangesDetectionOptions.IncludeSubProperties)]
        public StreamConfigurationViewModel MainStreamConfigurationViewModel { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.IncludeSubProperties)]
        public StreamConfigurationViewModel SubStreamConfigurationViewModel { get; private set; }

        [NotifyPropertyChanged(false)]
        public OnvifConfigurationOptions? OnvifConfigurationOptions { get; private set; }

        #endregion Properties

        #region ViewModel initialization

        public VideoConfigurationMapViewModel()
        {
            // Validation is switched on for all properties, which is what lets the sub-stream rule
            // below report errors.
            Validation = ValidationType.All;

            // Each stream model is registered as a sub model, and its own changes are tracked
            // through the IncludeSubProperties option.
            RegisterSubModel(nameof(MainStreamConfigurationViewModel), MainStreamConfigurationViewModel = new StreamConfigurationViewModel(StreamType.Mainsteam));
            RegisterSubModel(nameof(SubStreamConfigurationViewModel), SubStreamConfigurationViewModel = new StreamConfigurationViewModel(StreamType.Substream));
            // The rule passes if options are not loaded yet, if the sub profile is empty, or if
            // the two profiles differ. For example, with options loaded, main "P1" and sub "P1"
            // fail, and the message is formatted with "P1".
            SubStreamConfigurationViewModel.AddValidationRule(
                () => SubStreamConfigurationViewModel.Profile,
                () => this,
                x => OnvifConfigurationOptions == null || string.IsNullOrEmpty(SubStreamConfigurationViewModel.Profile) || MainStreamConfigurationViewModel.Profile != SubStreamConfigurationViewModel.Profile,
                x => string.Format(Properties.Resources.VideoConfigurationMapViewModel_Substream_profile_must_be_different_from_main_stream_profile_format, MainStreamConfigurationViewModel.Profile));

            // Every change to the main profile recomputes which profiles the sub stream may use.
            MainStreamConfigurationViewModel.PropertyChanged += MainStreamConfigurationViewModel_PropertyChanged;
        }

        #endregion ViewModel initialization
        #region IConfigurationMapUpdater Implementation

        /// <summary>
        /// Builds a new configuration from both stream models and replaces any entry already stored
        /// under the ChannelOnvif key.
        /// </summary>
        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            var onvifConfiguration = GetDeviceChannelConfigurationData();
            configuration[Csc.Data.DeviceModelFeature.ChannelOnvif] = onvifConfiguration;
        }

        #endregion // IConfigurationMapUpdater Implementation
        #region ICSObjectPageViewModel Implementation

        /// <summary>
        /// The first ResetChanges and Update clear state left by a previous channel. The second
        /// ResetChanges makes the loaded values the baseline, so they are not counted as edits. The
        /// cast throws if the resource is not a DeviceChannel.
        /// </summary>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = (CentralServer.DeviceChannel)resource;
            ResetChanges();
            Update();
            var config = ConfigSerializer.Default.GetElement<OnvifConfiguration>(_resource.ConfigurationData, Csc.Data.DeviceModelFeature.ChannelOnvif);
            // If the channel has no stored ONVIF element, the stream models keep their current
            // values.
            if (config != null)
            {
                LoadConfiguration(config);
            }
            ResetChanges();
            this.NotifyProperties(true);
            Update();
        }

        /// <summary>
        /// Leaves the update request untouched.
        /// </summary>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {

        }
        #endregion // ICSObjectPageViewModel Implementation

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            base.OnParent(viewModel);

            // Only a ChannelViewModel parent triggers option reads; each read it starts is handled
            // by ReadConfigurationOptions.
            var channelViewModel = viewModel as ChannelViewModel;
            if (channelViewModel != null)
            {
                channelViewModel.ConfigurationReadTaskStarted += (o, e) =>
                {
                    ReadConfigurationOptions(e.Task, e.CancellationToken);
                };
            }
        }

        /// <summary>
        /// Always builds a new object from the stream models' current values; _configuration is not
        /// modified.
        /// </summary>
        private OnvifConfiguration GetDeviceChannelConfigurationData()
        {
            var config = new OnvifConfiguration();
            config.MainStreamConfiguration = MainStreamConfigurationViewModel.GetVideoStreamConfiguration();
            config.SubStreamConfiguration = SubStreamConfigurationViewModel.GetVideoStreamConfiguration();
            return config;
        }

        private void LoadConfiguration(OnvifConfiguration config)
        {
            _configuration = config;
            MainStreamConfigurationViewModel.SetVideoStreamConfiguration(_configuration?.MainStreamConfiguration);
            SubStreamConfigurationViewModel.SetVideoStreamConfiguration(_configuration?.SubStreamConfiguration);
        }

        private void LoadConfigurationOptions(OnvifConfigurationOptions onvifConfigurationOptions)
        {
            _onvifConfigurationOptions = onvifConfigurationOptions;
            MainStreamConfigurationViewModel.SetVideoSourceConfiguration(_onvifConfigurationOptions);
            SubStreamConfigurationViewModel.SetVideoSourceConfiguration(_onvifConfigurationOptions);
        }

        private void MainStreamConfigurationViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StreamConfigurationViewModel.Profile))
            {
                // While the main profile is null, the sub stream is limited to null or an empty
                // profile. Any other main profile passes null to SetAllowedProfiles.
                SubStreamConfigurationViewModel.SetAllowedProfiles(MainStreamConfigurationViewModel.Profile == null ? 
                    new List<string?>{ null, string.Empty } : 
                    null);
            }
        }

        /// <summary>
        /// Because this is async void, every exception is caught here. A cancellation that comes
        /// after the task finishes is still honoured, so its options are not applied.
        /// </summary>
        private async void ReadConfigurationOptions(
            Task<CentralServer.ChannelConfigurationDefinitions> task,
            CancellationToken cancellationToken)
        {
            try
            {
                var configurationDefinitions = await task;
                cancellationToken.ThrowIfCancellationRequested();

                var onvifConfigurationOptions = ConfigSerializer.Default.GetElement<OnvifConfigurationOptions>(configurationDefinitions?.Configuration, DeviceModelFeature.ChannelOnvif);
                // The public property is set first, so the profile rule counts as having options
                // once the streams receive them.
                OnvifConfigurationOptions = onvifConfigurationOptions;
                LoadConfigurationOptions(onvifConfigurationOptions);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
                // The options stay as they were when the camera cannot be read.
            }
            finally
            {
                // Runs after success, cancellation or failure alike, so the page state is
                // refreshed in every case.
                Update();
            }
        }
    }

    public static class ConfigurationOptionsHelper
    {
        /// <summary>
        /// Clamps the range to 1 to MaximumAllowedBitrate. It then steps by 16 below 64, by 64 up
        /// to 1024 and by 1024 above that, and yields each band's start, the aligned steps and
        /// finally max. For example, min 10 and max 200 give 10, 16, 32, 48, 64, 128, 192 and 200.
        /// </summary>
        public static IEnumerable<float> EnumerateBitrates(float min, float max)
        {
            if (min < 1)
            {
                min = 1;
            }
            if (max > MaximumAllowedBitrate)
            {
                max = MaximumAllowedBitrate;
            }

            if (min < 64)
            {
                yield return min;

                // Rounds up to the next multiple of 16 after min: 10 gives 16, and 16 gives 32.
                var i = min - min % 16 + 16;
                for (; i < Math.Min(max, 64); i += 16)
                {
                    yield return i;
                }

                // Later bands start at the band boundary, which is yielded as their first value.
                min = 64;
            }

            if (min < 1024 && max > 64)
            {
                yield return min;

                var i = min - min % 64 + 64;
                for (; i < Math.Min(max, 1024); i += 64)
                {
                    yield return i;
                }

                min = 1024;
            }

            // Here min is either 1024 after the lower bands or the original min when it was above
            // 1024; for example, 1500 with max 5000 gives 1500, 2048, 3072, 4096 and 5000.
            if (max > 1024)
            {
                yield return min;

                var i = min - min % 1024 + 1024;
                for (; i < max; i += 1024)
                {
                    yield return i;
                }
            }

            yield return max;
        }

        /// <summary>
        /// Yields min, min+1 and so on up to max, after clamping to 1 and MaximumAllowedGovLength.
        /// It yields nothing if min ends up above max.
        /// </summary>
        public static IEnumerable<float> EnumerateGovLengths(float min, float max)
        {
            if (min < 1)
            {
                min = 1;
            }
            if (max > MaximumAllowedGovLength)
            {
                max = MaximumAllowedGovLength;
            }

            for (var i = min; i <= max; i++)
            {
                yield return i;
            }
        }

        /// <summary>
        /// Ten fixed steps from 0.1 to 1.
        /// </summary>
        public static IEnumerable<float> EnumerateNormalizedQualities()
        {
            return [
                0.1f,0.2f,0.3f,0.4f,0.5f,0.6f,0.7f,0.8f,0.9f,1];
        }

        /// <summary>
        /// Upper limits applied to max by the two range enumerators.
        /// </summary>
        private const int MaximumAllowedBitrate = 24576;
        private const int MaximumAllowedGovLength = 3000;
    }
}

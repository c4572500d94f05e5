/*
 * Loads a device channel's video file settings into editable properties and writes them back into
 * a configuration map. Load reads the element stored under the video file feature key and fills
 * the main and substream path and delay properties, using defaults where values are missing, then
 * resets changes. Update later builds a fresh configuration object from the current property
 * values.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Bindings;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using static VMSManagedDevices.Serialization.ConfigSerializer;
using DeviceModelFeature = Csc.Data.DeviceModelFeature;

namespace Garvanex.Shell.ViewModels
{
    using Garvanex.Shell.Views.DetailViews;

    public class VideoFileDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        #region Private fields

        private VideoFileConfiguration _configuration;
        private int _delay;
        private string _path;
        private ICSObject _resource;
        private int _substreamDelay;
        private string _substreamPath;

        #endregion


        #region Public properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Delay
        {
            get { return _delay; }
            set { SetField2(ref _delay, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int SubstreamDelay
        {
            get { return _substreamDelay; }
            set { SetField2(ref _substreamDelay, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Path
        {
            get { return _path; }
            set { SetField2(ref _path, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string SubstreamPath
        {
            get { return _substreamPath; }
            set { SetField2(ref _substreamPath, value); }
        }

        #endregion


        #region Public methods

        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // Assigning through the indexer replaces any earlier entry under this key, and the
            // Ms-suffixed fields take the Delay values unchanged.
            configuration[DeviceModelFeature.ChannelVideoFile] = new VideoFileConfiguration
            {
                Path = Path,
                DelayMs = Delay,
                SubstreamPath = SubstreamPath,
                SubstreamDelayMs = SubstreamDelay
            };
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            // The resource must be a DeviceChannel; any other type makes this cast throw.
            var c = (DeviceChannel) _resource;
            _configuration = Default.GetElement<VideoFileConfiguration>(c.ConfigurationData, DeviceModelFeature.ChannelVideoFile);

            Path = _configuration?.Path;
            // A missing configuration or a missing delay both give 40, so a channel with no stored
            // settings loads with null paths and 40 for each delay.
            Delay = _configuration?.DelayMs?? 40;
            SubstreamPath = _configuration?.SubstreamPath;
            SubstreamDelay = _configuration?.SubstreamDelayMs ?? 40;

            // Runs after every property is set, so the reset covers the loaded values.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        #endregion
    }
}

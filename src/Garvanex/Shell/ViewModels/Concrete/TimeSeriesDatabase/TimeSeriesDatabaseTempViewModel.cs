/*
 * Shows the stored Config and ClientConfig JSON strings of a time-series database. On Save, if
 * anything changed, ConfigJson is parsed into a DbConfig that replaces the parent
 * TimeSeriesDatabaseViewModel's DbConfig. ClientConfigJson is only ever set by Load and is never
 * written back.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using VMSTimeSeriesDatabases.Serialization;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase;

namespace Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase
{
    using Garvanex.Shell.Views.DetailViews;

    public class TimeSeriesDatabaseTempViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private string _clientConfigJson;
        private string _configJson;
        private CentralServer.TimeSeriesDatabase _resource;
        
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string ConfigJson
        {
            get => _configJson;
            set => SetField2(ref _configJson, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string ClientConfigJson
        {
            get => _clientConfigJson;
            // The setter is private, so only Load assigns it.
            private set => SetField2(ref _clientConfigJson, value);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Kept as a private copy so Save can detect by reference whether it was handed this
            // same instance.
            _resource = (CentralServer.TimeSeriesDatabase) ((ICloneable) resource).Clone();

            var res = _resource;
            ConfigJson = res.Config;
            ClientConfigJson = res.ClientConfig;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            if (resource == _resource)
            {
                return;
            }

            var res = (CentralServer.TimeSeriesDatabase) resource;

            // Unchanged text leaves the parent's DbConfig object as it is.
            if (IsChanged)
            {
                var ptp = (TimeSeriesDatabaseViewModel)ParentViewModel;
                // If the JSON does not deserialize, TryDeserialize returns false and the parent's
                // DbConfig stays unchanged, with no error raised.
                if (Serializer.TryDeserialize(ConfigJson, out DbConfig value))
                {
                    ptp.DbConfig = value;
                }
            }
        }
    }
}

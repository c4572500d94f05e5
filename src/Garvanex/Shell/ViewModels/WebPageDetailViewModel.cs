/*
 * Edits a web page channel's certificate-error flag and auto-refresh interval. Load reads the
 * stored WebPageConfiguration under the web page feature key, substituting false and 0 for absent
 * values, and Update writes both back. The interval is validated to lie between 0 and 3600.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using Garvanex.Shell.Channels;
using Garvanex.Shell.Properties;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.ViewModels
{
    using Garvanex.Shell.Views.DetailViews;

    public class WebPageDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        #region Private fields

        private ICSObject _resource;
        private WebPageConfiguration _webPageConfiguration;
        private bool _ignoreCertificateErrors;
        private int _autoRefreshInterval;

        #endregion

        #region Constructors

        public WebPageDetailViewModel()
        {
            // The message format receives the same 0 and 3600 bounds as the check, so both must
            // change together.
            AddValidationRule(() => AutoRefreshInterval, () => this,
                model => model.AutoRefreshInterval.IsInRange(0, 3600),
                model => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 3600));
        }

        #endregion

        #region Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IgnoreCertificateErrors
        {
            get { return _ignoreCertificateErrors; }
            set { SetField2(ref _ignoreCertificateErrors, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int AutoRefreshInterval
        {
            get { return _autoRefreshInterval; }
            set { SetField2(ref _autoRefreshInterval, value); }
        }

        #endregion

        #region Public Methods

        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // Both nullable fields are always given a value here, so a saved configuration never
            // omits them, even when it was loaded from an empty one.
            configuration[Csc.Data.DeviceModelFeature.ChannelWebPage] = new WebPageConfiguration
            {
                IgnoreCertificateErrors = IgnoreCertificateErrors,
                AutoRefreshInterval = AutoRefreshInterval
            };
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            // A resource that is not a DeviceChannel makes this cast throw.
            var channel = (DeviceChannel)_resource;
            _webPageConfiguration = ConfigSerializer.Default.GetElement<WebPageConfiguration>(channel.ConfigurationData, Csc.Data.DeviceModelFeature.ChannelWebPage);
            IgnoreCertificateErrors = _webPageConfiguration?.IgnoreCertificateErrors ?? false;
            // With no stored configuration, or no stored interval, the interval loads as 0, which
            // passes the 0 to 3600 rule.
            AutoRefreshInterval = _webPageConfiguration?.AutoRefreshInterval ?? 0;

            // Comes after both assignments, so the reset applies to the loaded values.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        #endregion
    }
}

/*
 * Edits the connection settings of one access control integration whose kind is fixed at
 * construction. ReadConfig copies host, port, user, password state and the kind-specific fields
 * out of an AccessControlConfig. The user then edits the tracked properties under validation rules
 * that depend on that kind, and SaveConfig writes them back into a resource. Kind-specific fields
 * travel through per-kind config objects that are decoded from and encoded into the same resource.
 * ReadConfig ends by resetting change tracking, so it must run before any edits for the change
 * state to reflect only user input.
 */
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy
{
    using AccessControlConfig = CentralServer.AccessControlConfig;

    /// <summary>
    /// One view model serves several access control kinds; fields that don't apply to the current
    /// kind are neither validated as required nor saved.
    /// </summary>
    [View(typeof(LegacyConfigView))]
    public class LegacyConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        /// <summary>
        /// Backing fields for the tracked properties below, each written through SetProperty2;
        /// which of them reach the resource depends on the kind.
        /// </summary>
        private string _apiKey;
        private string _clientCertificateThumbprint;
        private string _clientId;
        private string _host;
        private string _instance;
        private bool _isHttps;
        private int _port;

        private string _username;

        public LegacyConfigViewModel(AccessControlTypes accessControlTypes)
        {
            // This value, not the kind stored in a resource, drives validation and SaveConfig,
            // while ReadConfig picks what to decode by the resource's own kind.
            AccessControlType = accessControlTypes;

            // Registered as a sub-model so the password block takes part alongside this model's
            // own state.
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);

            // Host must be a valid host name, except for HikCentralProfessional, which skips the
            // check entirely.
            AddValidationRule<LegacyConfigViewModel, string>(() => Host, () => this, x =>
                                                                                     AccessControlType == AccessControlTypes.HikCentralProfessional ||
                                                                                     ValidationHelpers.IsValidHostName(x.Host), x =>
                                                                                                                                string.Format(
                                                                                                                                    Resources
                                                                                                                                        .GenericValidation_Field_NotValidHost_ErrorFormat));
            // Port must pass IsValidPort and also be non-zero, except for HikCentralProfessional;
            // for example Port 0 fails for PaxTonAxim but passes for HikCentralProfessional.
            AddValidationRule<LegacyConfigViewModel, int>(() => Port, () => this, x =>
                AccessControlType == AccessControlTypes.HikCentralProfessional || (ValidationHelpers.IsValidPort(x.Port)) && x.Port != default(int), x =>
                                                                                            string.Format(
                                                                                               Resources
                                                                                                    .GenericValidation_Field_NotValidPort_ErrorFormat));
            // Instance is required only for HikCentralProfessional; for every other kind the rule
            // holds whatever the value.
            AddValidationRule<LegacyConfigViewModel, string>(() => Instance, () => this, x =>
                                                                                         AccessControlType != AccessControlTypes.HikCentralProfessional ||
                                                                                         !string.IsNullOrWhiteSpace(x.Instance), x =>
                                                                                                                                 string.Format(
                                                                                                                                     Resources
                                                                                                                                         .GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // && binds tighter than ||, so this reads (not Gallagher and not Genetec) or ApiKey
            // non-blank: ApiKey is required only for GallagherCommandCentre and
            // GenetecSecurityCenter.
            AddValidationRule<LegacyConfigViewModel, string>(() => ApiKey, () => this, x =>
                                                                                       AccessControlType != AccessControlTypes.GallagherCommandCentre &&
                                                                                       AccessControlType != AccessControlTypes.GenetecSecurityCenter || !string.IsNullOrWhiteSpace(x.ApiKey), x =>
                                                                                                                                                        string.Format(
                                                                                                                                                            Resources
                                                                                                                                                                .GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // ClientId is required only for PaxTonAxim.
            AddValidationRule<LegacyConfigViewModel, string>(() => ClientId, () => this, x =>
                                                                                       AccessControlType != AccessControlTypes.PaxTonAxim || !string.IsNullOrWhiteSpace(x.ClientId), x =>
                                                                                                                                                        string.Format(
                                                                                                                                                            Resources
                                                                                                                                                                .GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        }

        /// <summary>
        /// Set once in the constructor and read-only afterwards.
        /// </summary>
        public AccessControlTypes AccessControlType { get; }

        [TrackChanges]
        public string ApiKey
        {
            get => _apiKey;
            [UsedImplicitly]
            set => SetProperty2(ref _apiKey, value, nameof(ApiKey));
        }

        [TrackChanges]
        public string ClientCertificateThumbprint
        {
            get => _clientCertificateThumbprint;
            // Private setter: filled only by ReadConfig and never written back by SaveConfig.
            [UsedImplicitly] private set => SetProperty2(ref _clientCertificateThumbprint, value, nameof(ClientCertificateThumbprint));
        }

        [TrackChanges]
        public string ClientId
        {
            get => _clientId;
            [UsedImplicitly]
            set => SetProperty2(ref _clientId, value, nameof(ClientId));
        }

        [TrackChanges]
        public string Host
        {
            get => _host;
            [UsedImplicitly]
            set => SetProperty2(ref _host, value, nameof(Host));
        }

        [TrackChanges]
        public string Instance
        {
            get => _instance;
            [UsedImplicitly]
            set => SetProperty2(ref _instance, value, nameof(Instance));
        }

        [TrackChanges]
        public bool IsHttps
        {
            get => _isHttps;
            [UsedImplicitly]
            set => SetProperty2(ref _isHttps, value, nameof(IsHttps));
        }

        /// <summary>
        /// Set only in ReadConfig, from resource.IsNew().
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// The nested-property option lets changes inside the password block count as changes of
        /// this model.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.NestedProperty)]
        public PasswordBlockProperty PasswordBlock { get; }

        [TrackChanges]
        public int Port
        {
            get => _port;
            [UsedImplicitly]
            set => SetProperty2(ref _port, value, nameof(Port));
        }
        [TrackChanges]
        public string Username
        {
            get => _username;
            [UsedImplicitly]
            set => SetProperty2(ref _username, value, nameof(Username));
        }
        
        /// <summary>
        /// Used only for GallagherCommandCentre, where it is decoded from and encoded into the
        /// Gallagher config; its setter uses SetField2 rather than SetProperty2.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsIntegrationLicense
        {
            get => _isIntegrationLicense;
            set => SetField2(ref _isIntegrationLicense, value);                                                                       
        }

        private bool _isIntegrationLicense;

        /// <summary>
        /// Common fields are copied first, then the switch decodes the kind-specific payload by
        /// resource.AccessControlType. Kinds outside the four cases leave Instance, ApiKey,
        /// ClientId, IsHttps and IsIntegrationLicense as they were.
        /// </summary>
        public void ReadConfig(AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;
            // Taken from a static member of AccessControlGallagherConfig rather than from the
            // resource, and assigned for every kind.
            ClientCertificateThumbprint = AccessControlGallagherConfig.ClientCertificateThumbprint;
            // Only the password-set flag is passed on; the password text itself is not loaded.
            PasswordBlock.Reset(resource.IsPasswordSet);
            switch (resource.AccessControlType)
            {
                case AccessControlTypes.HikCentralProfessional:
                    var hikCentralProfessionalConfig = resource.DecodeAsAccessControlFeenicsConfig();
                    Instance = hikCentralProfessionalConfig.Instance;
                    break;
                case AccessControlTypes.GallagherCommandCentre:
                    var gallagherCommandCentreConfig = resource.DecodeAsAccessControlGallagherConfig();
                    ApiKey = gallagherCommandCentreConfig.ApiKey;
                    IsIntegrationLicense = gallagherCommandCentreConfig.IntegrationLicense;
                    break;
                case AccessControlTypes.GenetecSecurityCenter:
                    var genetecSecurityCenterConfig = resource.DecodeAsAccessControlGsfConfig();
                    ApiKey = genetecSecurityCenterConfig.ApiKey;
                    break;
                case AccessControlTypes.PaxTonAxim:
                    var PaxtonAximConfig = resource.DecodeAsAccessControlPaxtonConfig();
                    ClientId = PaxtonAximConfig.ClientId;
                    IsHttps = PaxtonAximConfig.IsHttps;
                    break;
            }
            // A new resource gets a placeholder ClientId that overrides any decoded value. Because
            // ResetChanges follows, the placeholder is part of the loaded baseline rather than a
            // user edit, and it reaches a resource on save only for PaxTonAxim.
            IsNew = resource.IsNew();

            if (IsNew)
            {
                ClientId = "CLIENT_ID_PLACEHOLDER";
            }

            // Must come after all assignments so the values just read become the baseline; calling
            // it earlier would make loaded values look like edits.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes the edited values into resource in place. Common fields are always written, and
        /// kind-specific fields go through a new per-kind config object whose Encode stores them in
        /// the same resource.
        /// </summary>
        public void SaveConfig(AccessControlConfig resource)
        {
            resource.AccessControlType = AccessControlType;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;
            // Password is written only when the block's set flag is exactly true, and Equals also
            // copes with a null or boxed Value. Otherwise resource.Password keeps whatever it
            // already held.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string)PasswordBlock.Password1.Value;
            }
            // Switches on the constructor's kind, not the resource's; any other kind gets only the
            // common fields.
            switch (AccessControlType)
            {
                case AccessControlTypes.HikCentralProfessional:
                    var hikCentralProfessionalConfig = new AccessControlFeenicsConfig
                                                       {
                                                           Instance = Instance
                                                       };
                    hikCentralProfessionalConfig.Encode(resource);
                    break;
                case AccessControlTypes.GallagherCommandCentre:
                    // ClientCertificateThumbprint is not part of this object, so it never goes
                    // back to the resource.
                    var gallagherCommandCentreConfig = new AccessControlGallagherConfig
                                                       {
                                                           ApiKey = ApiKey,
                                                           IntegrationLicense = IsIntegrationLicense

                    };
                    gallagherCommandCentreConfig.Encode(resource);
                    break;
                case AccessControlTypes.GenetecSecurityCenter:
                    var genetecSecurityCenterConfig = new AccessControlGsfConfig
                                                      {
                                                          ApiKey = ApiKey
                                                      };
                    genetecSecurityCenterConfig.Encode(resource);
                    break;
                case AccessControlTypes.PaxTonAxim:
                    var PaxtonAximConfig = new AccessControlPaxtonConfig
                                           {
                                               ClientId = ClientId,
                                               IsHttps = IsHttps
                                           };
                    PaxtonAximConfig.Encode(resource);
                    break;
            }
        }
    }
}

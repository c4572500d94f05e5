/*
 * Holds the editable settings of an Inner Range Integriti access-control connection and maps them
 * to and from an AccessControlConfig resource. Host, port, user and password go into the
 * resource's own fields. Path prefix, API key, both timers and Secure are packed into an
 * AccessControlInnerRangeConfig that ParameterHelper encodes onto the resource. The constructor
 * registers validation rules for host, port and the two timers. ReadConfig loads values, applies
 * defaults for a new resource, and then resets change tracking; SaveConfig writes the current
 * values back.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti
{
    using CentralServer;
    using Csc.Data;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Validation;
    using Properties;

    [View(typeof(InnerRangeIntegritiConfigView))]
    public class InnerRangeIntegritiConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        #region ---------------------------------------------- Fields ------------------------------------------------

        private string _pathPrefix;
        private int _tempUnlockTime;
        private int _connectionTimeout;
        private string _host;
        private bool _secure;
        private int _port;
        private string _username;
        private string _apiKey;

        #endregion
        #region -------------------------------------------- Constructors --------------------------------------------

        public InnerRangeIntegritiConfigViewModel()
        {
            // The block must exist before RegisterSubModel, whose lambda reads this property.
            this.PasswordBlock = new PasswordBlockProperty();
            this.RegisterSubModel(() => this.PasswordBlock);

            this.AddValidationRule(
                () => this.Host,
                () => this,
                x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            this.AddValidationRule(
                () => this.Port,
                () => this,
                x => ValidationHelpers.IsValidPort(x.Port),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // Bounds are 1 and 3600, so an unlock time of 0 is rejected here, while
            // ConnectionTimeout below accepts 0.
            this.AddValidationRule(
                () => this.TempUnlockTime,
                () => this,
                x => ValidationHelpers.IsInRange(x.TempUnlockTime, 1, 3600),
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // Bounds are 0 and 60.
            this.AddValidationRule(
                () => this.ConnectionTimeout,
                () => this,
                x => ValidationHelpers.IsInRange(x.ConnectionTimeout, 0, 60),
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        #endregion
        #region -------------------------------------------- Properties ----------------------------------------------

        [TrackChanges]
        public string PathPrefix
        {
            get => this._pathPrefix;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._pathPrefix, value, nameof(this.PathPrefix));
        }

        [TrackChanges]
        public int TempUnlockTime
        {
            get => this._tempUnlockTime;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._tempUnlockTime, value, nameof(this.TempUnlockTime));
        }

        [TrackChanges]
        public int ConnectionTimeout
        {
            get => this._connectionTimeout;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._connectionTimeout, value, nameof(this.ConnectionTimeout));
        }

        [TrackChanges]
        public string Host
        {
            get => this._host;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._host, value, nameof(this.Host));
        }

        [TrackChanges]
        public bool Secure
        {
            get => this._secure;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._secure, value, nameof(this.Secure));
        }

        /// <summary>
        /// Tracked for changes but raises no change notification; it is set only in ReadConfig.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        /// <summary>
        /// The block is registered as a sub-model in the constructor; its password values are what
        /// SaveConfig reads.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.AlwaysSkipCompositeProperty)]
        public PasswordBlockProperty PasswordBlock { get; private set; }

        [TrackChanges]
        public int Port
        {
            get => this._port;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._port, value, nameof(this.Port));
        }

        [TrackChanges]
        public string Username
        {
            get => this._username;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._username, value, nameof(this.Username));
        }

        [TrackChanges]
        public string ApiKey
        {
            get => this._apiKey;
            [UsedImplicitly]
            set => this.SetProperty2(ref this._apiKey, value, nameof(this.ApiKey));
        }
        #endregion
        #region ------------------------------------------ Public Methods --------------------------------------------

        public void ReadConfig(AccessControlConfig resource)
        {
            this.Host = resource.Host;
            this.Port = resource.Port;
            this.Username = resource.User;
            // Only the is-set flag is read back; the stored password itself is not loaded into the
            // block.
            this.PasswordBlock.Reset(resource.IsPasswordSet);

            // The remaining fields come from the resource's encoded parameters, which SaveConfig
            // writes with ParameterHelper.Encode.
            var config = resource.DecodeAsAccessControlInnerRangeConfig();

            this.PathPrefix = config.PathPrefix;
            this.ApiKey = config.ApiKey;
            // The decoded values are uint and the casts are unchecked, so a stored value above
            // int.MaxValue, such as 3000000000, would come out negative.
            this.ConnectionTimeout = (int)config.ConnectionTimeoutSeconds;
            this.TempUnlockTime = (int)config.TempUnlockSeconds;
            this.Secure = config.Secure;

            this.IsNew = resource.IsNew();
            // For a new resource, these defaults replace the decoded values: port 80 and 10
            // seconds for both timers, each inside its validation range.
            if (this.IsNew)
            {
                this.Port = 80;
                this.ConnectionTimeout = 10;
                this.TempUnlockTime = 10;
            }

            // Runs after the defaults so that a freshly loaded or defaulted config starts with no
            // tracked changes.
            this.ResetChanges();
            this.UpdateState();
        }

        public void SaveConfig(AccessControlConfig resource)
        {
            // The type is always set here, whatever the resource held before.
            resource.AccessControlType = AccessControlTypes.InnerRangeIntegriti;
            resource.Host = this.Host;
            resource.Port = this.Port;
            resource.User = this.Username;
            // Equals compares the boxed Value with true, so a null or false value leaves
            // resource.Password as it was.
            if (Equals(this.PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string)this.PasswordBlock.Password1.Value;
            }
            // The uint casts wrap negative values, for example -1 becomes 4294967295; the
            // constructor's range rules are what flag such inputs.
            ParameterHelper.Encode(new AccessControlInnerRangeConfig
            {
                PathPrefix = this.PathPrefix,
                ApiKey = this.ApiKey,
                ConnectionTimeoutSeconds = (uint)this.ConnectionTimeout,
                TempUnlockSeconds = (uint)this.TempUnlockTime,
                Secure = this.Secure,
            }, resource);
        }

        #endregion
    }
}

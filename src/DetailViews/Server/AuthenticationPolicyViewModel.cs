/*
 * Edits the authentication-code settings of a central server's Policies object on a detail page.
 * Load copies the stored configuration into change-tracked properties, counts the cached
 * AuthNotification providers, then resets change tracking. Each setter calls Update when its value
 * changes. On StateChanged, the current values are written into clones of the policies and server,
 * and the cyber-security validator runs on them; its warnings feed the Enabled warning rule. Save
 * writes the values into the loaded policies and adds them to the update request once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.MainView.CyberSecurity;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using AuthNotification = CentralServer.AuthNotification;

    /// <summary>
    /// ViewModel for authentication policy.
    /// </summary>
    public class AuthenticationPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Instance Fields

        private string _bodyTemplate;
        private TimeSpan _codeExpirationTime;
        /// <summary>
        /// Warnings from the last validator run, keyed by id. This stays null until the first
        /// StateChanged handler finishes, and while null the warning rule passes.
        /// </summary>
        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;
        private bool _enabled;
        private TimeSpan _nextCodeInterval;
        /// <summary>
        /// The Policies object found among the parent page's objects in Load. When it is null, Load
        /// keeps the default values and Save changes nothing.
        /// </summary>
        private Policies _policies;
        /// <summary>
        /// Clone of the server given to Load. It is compared in Save, cloned for validation and
        /// passed as context to the notification dialog.
        /// </summary>
        private CentralServer.Server _resource;
        private bool _skipForLocalAddress;
        private string _subjectTemplate;
        private TimeSpan _tokenExpirationTime;

        #endregion

        #region Constructors

        public AuthenticationPolicyViewModel()
        {
            // The command can always execute.
            ConfigureAuthNotificationsCommand = new HardCommand(ExecuteConfigureAuthNotificationsCommand, CanExecuteConfigureAuthNotificationsCommand);

            // Rejects a token lifetime outside one minute to thirty days. Both bounds are
            // formatted into the shown message.
            AddValidationRule(
                () => TokenExpirationTime,
                () => this,
                x => x.TokenExpirationTime.IsInRange(TimeSpan.FromMinutes(1), TimeSpan.FromDays(30)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(1), TimeSpan.FromDays(30)),
                ValidationSeverity.Error);
            AddValidationRule(
                () => CodeExpirationTime,
                () => this,
                x => x.CodeExpirationTime.IsInRange(TimeSpan.FromSeconds(30), TimeSpan.FromHours(12)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromSeconds(30), TimeSpan.FromHours(12)),
                ValidationSeverity.Error);
            AddValidationRule(
                () => NextCodeInterval,
                () => this,
                x => x.NextCodeInterval.IsInRange(TimeSpan.FromSeconds(1), TimeSpan.FromHours(1)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromSeconds(1), TimeSpan.FromHours(1)),
                ValidationSeverity.Error);
            // Cross-field rule shown on TokenExpirationTime only. For example, a 5-minute token
            // with a 10-minute code fails, and equal values pass.
            AddValidationRule(
                () => TokenExpirationTime,
                () => this,
                x => TokenExpirationTime >= CodeExpirationTime,
                x => string.Format(Resources.GenericValidation_EqualOrExceed_Format, "'" + GetFieldDisplayName(nameof(TokenExpirationTime)) + "'", "'" + GetFieldDisplayName(nameof(CodeExpirationTime)) + "'"),
                ValidationSeverity.Error);
            // The {CODE} placeholder must appear in the subject or the body. A null template
            // counts as not containing it, because the null-conditional result is compared with
            // true.
            AddValidationRule(() => SubjectTemplate,
                () => this,
                x => x.SubjectTemplate?.Contains("{CODE}") == true || x.BodyTemplate?.Contains("{CODE}") == true,
                x => string.Format(Resources.AuthenticationPolicyViewModel_Subject_or_body_must_contain_Format, "{CODE}"),
                ValidationSeverity.Error);

            // A disabled policy always passes. An enabled policy fails while NotificationProviders
            // is zero.
            AddValidationRule(() => NotificationProviders,
                () => this,
                x => Enabled == false || (x.NotificationProviders) > 0,
                x => string.Format(Resources.AuthenticationPolicyViewModel_No_notification_providers_configured),
                ValidationSeverity.Error);

            // Warning severity, so the page is not blocked. The rule passes while there is no
            // dictionary or no UnsafeAuthenticationPolicySettings entry, and the message comes
            // from that entry.
            AddValidationRule(
                () => Enabled,
                () => this,
                x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.UnsafeAuthenticationPolicySettings) == null,
                x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.UnsafeAuthenticationPolicySettings)?.Message,
                ValidationSeverity.Warning);
            StateChanged += AuthenticationPolicyViewModel_StateChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Number of AuthNotification entries in the central cache. It is refreshed in Load and
        /// after the configure command, and the rule above checks it against zero.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int NotificationProviders { get; private set; }

        public ICommand ConfigureAuthNotificationsCommand { get; set; }

        /// <summary>
        ///     The Auth token expiration time
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public TimeSpan TokenExpirationTime
        {
            get => _tokenExpirationTime;
            set
            {
                // Update runs only when SetField reports a new value.
                if (SetField(ref _tokenExpirationTime, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///     The Auth code expiration time
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public TimeSpan CodeExpirationTime
        {
            get => _codeExpirationTime;
            set
            {
                if (SetField(ref _codeExpirationTime, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///     The next code interval
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public TimeSpan NextCodeInterval
        {
            get => _nextCodeInterval;
            set
            {
                if (SetField(ref _nextCodeInterval, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///     Skip auth code sending if request is local
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public bool SkipForLocalAddress
        {
            get => _skipForLocalAddress;
            set
            {
                if (SetField(ref _skipForLocalAddress, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///     Code notification email subject template.
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public string SubjectTemplate
        {
            get => _subjectTemplate;
            set
            {
                if (SetField(ref _subjectTemplate, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///     Code notification email body template.
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public string BodyTemplate
        {
            get => _bodyTemplate;
            set
            {
                if (SetField(ref _bodyTemplate, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///     Whether code authentication is enabled.
        /// </summary>
        [NotifyPropertyChanged(raisePropertyChanged: false)]
        [TrackChanges]
        public bool Enabled
        {
            get => _enabled;
            set
            {
                if (SetField(ref _enabled, value))
                {
                    Update();
                }
            }
        }

        #endregion

        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Server)resource.Clone();
            // SingleOrDefault throws if the parent holds more than one Policies object, and
            // returns null if it holds none.
            _policies = (Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);
            if (_policies != null)
            {
                // Stored values are whole seconds, so 300 becomes a five-minute TimeSpan.
                AuthServiceConfiguration config = _policies.GetAuthServiceConfiguration();
                Enabled = config.Enabled;
                TokenExpirationTime = TimeSpan.FromSeconds(config.TokenExpirationTimeSeconds);
                CodeExpirationTime = TimeSpan.FromSeconds(config.CodeExpirationTimeSeconds);
                NextCodeInterval = TimeSpan.FromSeconds(config.NextCodeIntervalSeconds);
                SkipForLocalAddress = config.SkipForLocalAddress;
                BodyTemplate = config.BodyTemplate;
                SubjectTemplate = config.SubjectTemplate;
            }

            // Counted whether or not policies were found.
            NotificationProviders = Globals.CurrentSession.DataReader.GetCache<AuthNotification>(DatabaseType.Central).Count;

            // Resets change tracking after the assignments above so that loaded values are not
            // reported as user edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Nothing is written when the passed object is the same instance as the stored clone.
            if (resource == _resource)
            {
                return;
            }

            if (_policies != null)
            {
                // Unlike the validation path, this writes into the loaded policies themselves.
                Save(this, (CentralServer.Server)resource, _policies, null);
                // The policies are added only if no entry already refers to them, so the request
                // never gets a second entry for the same object.
                if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == _policies) == null)
                {
                    request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
                }
            }
        }

        private async void AuthenticationPolicyViewModel_StateChanged(object sender, EventArgs e)
        {
            // Clones are used so the validation preview leaves the loaded objects untouched. If
            // policies were never loaded, the clone is null and the static Save skips it.
            var policies = _policies?.CloneEx();
            var server = _resource?.CloneEx();
            Save(this, server, policies, null);
            var validator = new ServerCyberSecurityValidator(server, null, policies, null);
            // The dictionary is replaced after the await. ToDictionary throws if two warnings
            // share an id.
            CyberSecurityWarning[] warnings = await validator.Validate(Globals.CurrentCyberSecuritySettings);
            _cyberSecurityWarnings = warnings.ToDictionary(x => x.CyberSecurityId);
            // Reruns the rules so the warning rule reads the new dictionary.
            Validate();
        }

        private bool CanExecuteConfigureAuthNotificationsCommand()
        {
            return true;
        }

        private void ExecuteConfigureAuthNotificationsCommand()
        {
            // Starts at zero and is passed by reference. Its value after the call is not read
            // here.
            int notificationId = 0;
            Utils.SelectAuthNotification(ref notificationId, new ResourceContext { Server = _resource }, true);
            // Recounts after the dialog so the provider rule reflects any providers added or
            // removed.
            NotificationProviders = Globals.CurrentSession.DataReader.GetCache<AuthNotification>(DatabaseType.Central).Count;
            Update();
        }

        /// <summary>
        /// Shared by the real save and the validation preview. It copies the model's values into
        /// the policies' AuthServiceConfiguration, and the connection argument is not read.
        /// </summary>
        private static void Save(AuthenticationPolicyViewModel model, CentralServer.Server server, Policies policies, Connection connection)
        {
            if (policies != null)
            {
                AuthServiceConfiguration config = policies.GetAuthServiceConfiguration();
                config.Enabled = model.Enabled;
                // The cast truncates fractional seconds, so 90.7 seconds is stored as 90.
                config.TokenExpirationTimeSeconds = (int)model.TokenExpirationTime.TotalSeconds;
                config.CodeExpirationTimeSeconds = (int)model.CodeExpirationTime.TotalSeconds;
                config.NextCodeIntervalSeconds = (int)model.NextCodeInterval.TotalSeconds;
                config.SkipForLocalAddress = model.SkipForLocalAddress;
                config.BodyTemplate = model.BodyTemplate;
                config.SubjectTemplate = model.SubjectTemplate;
                // Stores the edited configuration back on the policies.
                policies.SetAuthServiceConfiguration(config);
            }
        }

        #endregion
    }
}

/*
 * Backs the detail page for one user account. Load copies a server user object into private
 * fields, the bound properties let the page edit them, and Save writes them back into a user
 * object, rebuilding its flags and connection policy. Rules registered in the constructor check
 * formats, password confirmation, ranges and the contact data needed for 2FA, while a separate
 * password validator checks the password against policies fetched in the background. Each
 * StateChanged event runs a cyber-security check on a clone that carries the current edits and
 * caches the resulting warnings, which two warning-level rules read. Load must run before anything
 * reads _resource, IsNew or the rules that use them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Clt;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.User
{
    using Properties = Garvanex.Shell.Properties.Resources;
    using User = CentralServer.User;

    public class UserDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Checks the password against the cyber-security settings and, once they arrive, the user
        /// password policies. It is created in the constructor and receives the policies from
        /// RefreshUserPasswordPolicies.
        /// </summary>
        private readonly UserPasswordValidator _passwordValidator;
        private DateTime _accountExpirationTime;
        private DateTime _accountLockExpirationTime;
        /// <summary>
        /// Warnings from the last cyber-security check, keyed by id. It stays null until the first
        /// StateChanged handler finishes, and the warning rules treat null as no warning.
        /// </summary>
        private Dictionary<Csc.Data.CyberSecurity.CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;
        private string _email;
        private string _fullname;
        private bool _isAccountExpirationTimeSet;
        private bool _isAccountLockExpirationTimeSet;
        private bool _isEnabled;
        private bool _isSetPassword;
        private string _login;
        /// <summary>
        /// Null means the default connection limit applies. Load maps the server's -1 to null and
        /// Save maps null back to -1.
        /// </summary>
        private int? _maximumNumberOfSimultaneousConnections;
        private bool _neverLockAccountOnBadPassword;
        private string _password;
        private string _password2;
        private bool _passwordNeverExpires;
        private string _phoneNumber;
        private int _ptzPriority;
        private TimeSpan _ptzPriorityTimeout;
        private string _resetToken;
        private User _resource;
        private string _securityId;
        private bool _userCannotChangePassword;
        private bool _userMustChangePassword;
        private UserTypeManaged _userType;

        public UserDetailViewModel()
        {
            PtzPriorities = new BindingList<ILookupEntry>();
            // The first login rule only requires a non-blank value. The second applies the
            // user-name format check only while the login can still be edited, that is, for a new,
            // editable user.
            AddValidationRule(() => Login, () => this, x => !string.IsNullOrWhiteSpace(x.Login), x => Properties.UserDetailViewModel_UserLoginNameField_Error);
            AddValidationRule(() => Login, () => this, x => !IsLoginEditable || ValidationHelpers.IsValidUserName(x.Login), x => Properties.UserDetailViewModel_UserLoginNameField_Error);
            // Both password rules are skipped unless a password is being set. The match check
            // treats a null field as empty, so a null and an empty confirmation count as equal.
            AddValidationRule(() => Password, () => this, x => !IsSetPassword || !string.IsNullOrEmpty(x.Password), x => Properties.UserDetailViewModel_PasswordField_Error);
            AddValidationRule(() => Password2, () => this, x => !IsSetPassword || Equals(x.Password ?? string.Empty, x.Password2 ?? string.Empty), x => Properties.UserDetailViewModel_Password2Field_Error);
            // External users skip the format checks for email and phone. An empty value always
            // passes these two rules.
            AddValidationRule(() => Email, () => this, x => IsExternal || string.IsNullOrEmpty(x.Email) || ValidationHelpers.IsValidEmail(x.Email), x => Properties.UserDetailViewModel_EmailField_Error);
            AddValidationRule(() => PhoneNumber, () => this, x => IsExternal || string.IsNullOrEmpty(x.PhoneNumber) || ValidationHelpers.IsValidPhoneNumber(x.PhoneNumber), x => string.Format(Properties.GenericValidation_FieldIsNotValidPhoneNumber_ErrorFormat));
            // The getter returns 0 when no override is set, so an unset limit passes the 0..1024
            // check.
            AddValidationRule(() => MaximumNumberOfSimultaneousConnections, () => this, x => ValidationHelpers.IsInRange(x.MaximumNumberOfSimultaneousConnections, 0, 1024), x => string.Format(Properties.Validation_FieldValueMustBeInRangeFormat, 0, 1024));

            // This warning rule applies only to users with passwords. It passes while no ZCS007
            // entry exists in the cached warnings and shows that entry's message when one does.
            AddValidationRule(() => PasswordNeverExpires, () => this, x => !IsPasswordApplicable || _cyberSecurityWarnings?.GetValueOrDefault(Csc.Data.CyberSecurity.CyberSecurityId.ZCS007) == null, x => _cyberSecurityWarnings?.GetValueOrDefault(Csc.Data.CyberSecurity.CyberSecurityId.ZCS007)?.Message, ValidationSeverity.Warning);

            AddValidationRule(() => NeverLockAccountOnBadPassword, () => this, x => _cyberSecurityWarnings?.GetValueOrDefault(Csc.Data.CyberSecurity.CyberSecurityId.ZCS008) == null, x => _cyberSecurityWarnings?.GetValueOrDefault(Csc.Data.CyberSecurity.CyberSecurityId.ZCS008)?.Message, ValidationSeverity.Warning);

            // Email and phone become required at error severity only when the session has 2FA
            // enabled. Service users and the built-in anonymous user are exempt. These rules read
            // _resource.Id, so they depend on Load having run.
            AddValidationRule(() => Email, () => this, x => UserType == UserTypeManaged.Service || !string.IsNullOrEmpty(x.Email) || _resource.Id == BuiltInResources.AnonymousUserId || !Globals.CurrentSession.GetIs2FaEnabled(), x => string.Format(Properties.UserDetailViewModel_GenericFieldIsRequiredFor2FA), ValidationSeverity.Error);
            AddValidationRule(() => PhoneNumber, () => this, x => UserType == UserTypeManaged.Service || !string.IsNullOrEmpty(x.PhoneNumber) || _resource.Id == BuiltInResources.AnonymousUserId || !Globals.CurrentSession.GetIs2FaEnabled(), x => string.Format(Properties.UserDetailViewModel_GenericFieldIsRequiredFor2FA), ValidationSeverity.Error);

            // The timeout must lie between zero and one hour. For example, 90 minutes fails and 59
            // minutes passes.
            AddValidationRule(() => PtzPriorityTimeout, () => this, x => ValidationHelpers.IsInRange(x.PtzPriorityTimeout, TimeSpan.FromSeconds(0), TimeSpan.FromHours(1)), x => string.Format(Properties.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromSeconds(0), TimeSpan.FromHours(1)));

            // The delegate gives the validator null when no password is being set, and otherwise
            // the password with null turned into an empty string.
            _passwordValidator = new UserPasswordValidator(this, nameof(Password), () => IsSetPassword ? Password ?? "" : null)
            {
                CyberSecuritySettings = Globals.CurrentCyberSecuritySettings
            };
            // Invoked for both properties that the delegate above reads.
            _passwordValidator.HandlePropertyChanged(this, nameof(Password));
            _passwordValidator.HandlePropertyChanged(this, nameof(IsSetPassword));

            GenerateResetTokenCommand = new HardCommand(ExecuteGenerateResetTokenCommand);

            // The loop is inclusive, so it fills the lookup with 11 entries, from 0 to 10, each
            // shown as its number.
            for (var i = 0; i <= 10; i++)
            {
                PtzPriorities.Add(new LookupEntry<int>(i, i.ToString()));
            }

            StateChanged += UserDetailViewModel_StateChanged;
            // The call is an async void method, so it is not awaited. The constructor returns
            // before the policies arrive, and validation runs without them until they do.
            RefreshUserPasswordPolicies();
        }

        [NotifyPropertyChanged(false)]
        public bool IsDisabledExternally { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public UserTypeManaged UserType
        {
            get => _userType;
            set => SetField(ref _userType, value);
        }

        public ICommand GenerateResetTokenCommand { get; }

        [NotifyPropertyChanged(false)]
        public bool IsNew => _resource.IsNew();

        [NotifyPropertyChanged(false)]
        public bool IsEditable => (IsNew || !_resource.IsSystemObject) && !IsExternal;

        [NotifyPropertyChanged(false)]
        public bool IsLoginEditable => IsEditable && IsNew;

        [NotifyPropertyChanged(false)]
        public bool IsPasswordApplicable => UserType == UserTypeManaged.User;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsSetPassword
        {
            get => _isSetPassword;
            set => SetField(ref _isSetPassword, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsAccountLockExpirationTimeSet
        {
            get => _isAccountLockExpirationTimeSet;
            set => SetField(ref _isAccountLockExpirationTimeSet, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DateTime AccountLockExpirationTime
        {
            get => _accountLockExpirationTime;
            set => SetField(ref _accountLockExpirationTime, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsAccountExpirationTimeSet
        {
            get => _isAccountExpirationTimeSet;
            set => SetField(ref _isAccountExpirationTimeSet, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DateTime AccountExpirationTime
        {
            get => _accountExpirationTime;
            set => SetField(ref _accountExpirationTime, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetField(ref _phoneNumber, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Login
        {
            get => _login;
            [UsedImplicitly]
            set => SetField(ref _login, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Fullname
        {
            get => _fullname;
            [UsedImplicitly]
            set => SetField(ref _fullname, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Email
        {
            get => _email;
            [UsedImplicitly]
            set => SetField(ref _email, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsEnabled
        {
            get => _isEnabled;
            [UsedImplicitly]
            set => SetField(ref _isEnabled, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Password
        {
            get => _password;
            [UsedImplicitly]
            set => SetField(ref _password, value);
        }

        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get => _password2;
            [UsedImplicitly]
            set => SetField(ref _password2, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int PtzPriority
        {
            get => _ptzPriority;
            [UsedImplicitly]
            set => SetField(ref _ptzPriority, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TimeSpan PtzPriorityTimeout
        {
            get => _ptzPriorityTimeout;
            [UsedImplicitly]
            set => SetField(ref _ptzPriorityTimeout, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool UserCannotChangePassword
        {
            get => _userCannotChangePassword;
            set
            {
                // When SetField returns false, the setter returns at once, so neither the other
                // flag nor the state is touched.
                if (!SetField(ref _userCannotChangePassword, value))
                {
                    return;
                }

                // Cannot-change and must-change exclude each other. For example, with must-change
                // on, setting cannot-change to true clears must-change. The field is written
                // directly, so the other property's setter logic does not run.
                if (value)
                {
                    _userMustChangePassword = false;
                }

                UpdateState();
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool UserMustChangePassword
        {
            get => _userMustChangePassword;
            [UsedImplicitly]
            set
            {
                if (!SetField(ref _userMustChangePassword, value))
                {
                    return;
                }

                if (value)
                {
                    _userCannotChangePassword = false;
                }

                UpdateState();
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool NeverLockAccountOnBadPassword
        {
            get => _neverLockAccountOnBadPassword;
            [UsedImplicitly]
            set
            {
                if (!SetField(ref _neverLockAccountOnBadPassword, value))
                {
                    return;
                }

                UpdateState();
            }
        }
        
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool PasswordNeverExpires
        {
            get => _passwordNeverExpires;
            [UsedImplicitly]
            set
            {
                if (!SetField(ref _passwordNeverExpires, value))
                {
                    return;
                }

                // Turning never-expires off also clears cannot-change. Turning it on leaves the
                // other flags as they are.
                if (!value)
                {
                    _userCannotChangePassword = false;
                }

                UpdateState();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsExternal => UserType == UserTypeManaged.External;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string ResetToken
        {
            get => _resetToken;
            set => SetField(ref _resetToken, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string SecurityId
        {
            get => _securityId;
            set => SetField(ref _securityId, value);
        }

        public BindingList<ILookupEntry> PtzPriorities { get; }
        
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MaximumNumberOfSimultaneousConnections { get => _maximumNumberOfSimultaneousConnections.GetValueOrDefault(); set => SetField(ref _maximumNumberOfSimultaneousConnections, value); }
        
        [NotifyPropertyChanged(false)]
        public bool OverrideDefaultConnectionLimit
        {
            // Turning the override on keeps the current value, or starts it at 0. Turning it off
            // clears the field to null. For example, a stored value of 5 switched off and then on
            // again comes back as 0.
            get => _maximumNumberOfSimultaneousConnections.HasValue;
            set => SetField(ref _maximumNumberOfSimultaneousConnections,
                value ? _maximumNumberOfSimultaneousConnections.GetValueOrDefault() : (int?)null);
        }

        /// <summary>
        /// Fields are assigned directly so that the setters' cross-flag logic and UpdateState do
        /// not run while the user is loading. The few properties set here are plain SetField
        /// wrappers.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (User)resource;
            var user = _resource;

            _userType = user.UserType;
            _login = user.Title;
            _email = user.EMail;
            _phoneNumber = user.PhoneNumber;
            _isEnabled = user.Enabled;
            _fullname = user.FullName;
            _password = string.Empty;
            _passwordNeverExpires = user.Flags.HasFlag(UserFlags.NeverExpiringPassword);
            _userCannotChangePassword = user.Flags.HasFlag(UserFlags.CannotChangePassword);
            _userMustChangePassword = user.Flags.HasFlag(UserFlags.MustChangePassword);
            _neverLockAccountOnBadPassword = user.Flags.HasFlag(UserFlags.NeverLockAccountOnBadPassword);
            _ptzPriority = user.PTZPriority;
            _ptzPriorityTimeout = user.PtzPriorityTimeout;
            _isSetPassword = IsNew;
            _resetToken = user.ResetToken;
            _securityId = user.SecurityId;
            IsAccountLockExpirationTimeSet = user.AccountLockExpirationTime != DateTime.MinValue;
            // A server value of DateTime.MinValue means not set. In that case the picker is still
            // pre-filled with the floored current time plus 30 days, and the Is...Set flag stays
            // false, so Save sends MinValue back.
            AccountLockExpirationTime = user.AccountLockExpirationTime != DateTime.MinValue ? user.AccountLockExpirationTime.FromServerToUiTime().Floor() : DateTime.Now.Floor() + TimeSpan.FromDays(30);
            IsAccountExpirationTimeSet = user.AccountExpirationTime != DateTime.MinValue;
            AccountExpirationTime = user.AccountExpirationTime != DateTime.MinValue ? user.AccountExpirationTime.FromServerToUiTime().Floor() : DateTime.Now.Floor() + TimeSpan.FromDays(30);
            IsSetPassword = IsNew && IsPasswordApplicable;
            IsDisabledExternally = user.ExternallyDisabled;
            var policies = user.GetPolicies();
            // The server's -1 sentinel becomes null. For example, 5 loads as 5 with the override
            // on, and -1 loads as null with the override off.
            _maximumNumberOfSimultaneousConnections = policies.NumberOfMultipleLogins != -1 ? policies.NumberOfMultipleLogins : (int?)null;
            // A new service user gets a generated token here, before ResetChanges, so the token is
            // part of the state that ResetChanges is applied to.
            if (IsNew && UserType == UserTypeManaged.Service)
            {
                ResetTokenInternal();
            }

            ResetChanges();
            // UpdateState runs last, after every field holds its loaded value.
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var user = (User) resource;

            // Casts the object and delegates to the static Save.
            Save(this, user);
        }

        /// <summary>
        /// Reads the login field, so the title follows edits to Login.
        /// </summary>
        public string Title => _login;

        private void ExecuteGenerateResetTokenCommand()
        {
            // The token is regenerated only when the user answers Yes. Any other answer leaves it
            // unchanged.
            if (
                DialogUtils.ShowConfirmation(
                    Properties.UserDetailViewModel_ExecuteGenerateResetTokenCommand_Question,
                    Properties.UserDetailViewModel_ExecuteGenerateResetTokenCommand_Info,
                    Properties.UserDetailViewModel_ExecuteGenerateResetTokenCommand_Caption) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                ResetTokenInternal();
            }
        }
        
        /// <summary>
        /// As an async void method, it catches every exception inside itself. The fetch runs on a
        /// pool thread through Task.Run, and WaitAsync stops the wait if the token is cancelled.
        /// </summary>
        private async void RefreshUserPasswordPolicies(CancellationToken cancellationToken = default)
        {
            try
            {
                var policies = await Task.Run(() => Globals.CurrentSession.Connection.GetCurrentSession().Client.GetUserPasswordPolicies(), cancellationToken).WaitAsync(cancellationToken);
                // Update runs only after the policies have been handed to the validator.
                _passwordValidator.UserPasswordPolicies = policies;
                Update();
            }
            catch (Exception)
            {
                // On a failed load the validator goes on without the policies.
            }
        }

        private void ResetTokenInternal()
        {
            // The "D" format gives 32 hex digits in hyphenated groups, 36 characters in all.
            // SecurityId is cleared whenever a new token is issued.
            ResetToken = Guid.NewGuid().ToString("D");
            SecurityId = string.Empty;
        }

        /// <summary>
        /// Copies the model's state into the given user. It serves both for saving and for building
        /// the clone that the cyber-security check examines in the StateChanged handler.
        /// </summary>
        private static void Save(UserDetailViewModel model, User user)
        {
            user.Title = model._login;
            user.UserType = model.UserType;
            user.FullName = model._fullname;
            user.EMail = model._email;
            user.PhoneNumber = model.PhoneNumber;
            user.Enabled = model._isEnabled;
            user.PTZPriority = model._ptzPriority;
            user.PtzPriorityTimeout = model._ptzPriorityTimeout;
            // An unset expiry is written back as DateTime.MinValue, matching how Load reads it. A
            // set expiry is converted from UI time to server time.
            user.AccountLockExpirationTime = model._isAccountLockExpirationTimeSet ? model._accountLockExpirationTime.FromUiToServerTime() : DateTime.MinValue;
            user.AccountExpirationTime = model._isAccountExpirationTimeSet ? model._accountExpirationTime.FromUiToServerTime() : DateTime.MinValue;
            user.ResetToken = model.ResetToken;
            user.SecurityId = model.SecurityId;

            // The flags are rebuilt from scratch and always include LocalUser. For example,
            // must-change plus never-lock gives LocalUser | MustChangePassword |
            // NeverLockAccountOnBadPassword.
            var flags = UserFlags.LocalUser;
            if (model._passwordNeverExpires)
            {
                flags |= UserFlags.NeverExpiringPassword;
            }

            if (model._userCannotChangePassword)
            {
                flags |= UserFlags.CannotChangePassword;
            }

            if (model._userMustChangePassword)
            {
                flags |= UserFlags.MustChangePassword;
            }

            if (model._neverLockAccountOnBadPassword)
            {
                flags |= UserFlags.NeverLockAccountOnBadPassword;
            }

            user.Flags = flags;
            // The password is written only when one is being set, so an existing user's password
            // is left as it was otherwise.
            if (model._isSetPassword)
            {
                user.Password = model._password;
            }

            var policies = user.GetPolicies();
            // A null override becomes -1, which Load reads back as no override.
            policies.NumberOfMultipleLogins = model._maximumNumberOfSimultaneousConnections ?? -1;
            user.SetPolicies(policies);
        }

        /// <summary>
        /// The current edits are applied to a clone, so _resource itself is not changed by this
        /// check.
        /// </summary>
        private async void UserDetailViewModel_StateChanged(object sender, EventArgs e)
        {
            var user = (User)_resource?.CloneEx();
            Save(this, user);

            var warnings = await new UserCyberSecurityValidator(user).Validate(Globals.CurrentCyberSecuritySettings);
            // ToDictionary needs unique ids, so each CyberSecurityId may appear only once among
            // the warnings.
            _cyberSecurityWarnings = warnings.ToDictionary(x => x.CyberSecurityId);

            // Validation runs again so the two warning rules see the new dictionary.
            Validate();
        }
    }
}

/*
 * Edits a server's password, login and session policy values and two system flags (the on-screen
 * watermark and orphaned domain users), keeping working copies in private fields. Load finds the
 * Policies object, first among the parent view model's objects and otherwise in the server
 * response, and copies its user and system policy values into those fields. The property setters
 * change the fields, and the private static Save writes them back into a Policies object. On each
 * StateChanged event, that static Save runs on clones, a cyber-security validator checks the
 * clones, and its results become warning-level validation messages. The public Save writes into
 * the shared Policies object and queues it in the update request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using static CentralServer.Policies;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using DevExpress.Utils.Menu;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Server = CentralServer.Server;

    /// <summary>
    /// Page view model for a server's security policy that implements ICSObjectPageViewModel
    /// through Load and Save. Its constructor registers the range rules and the warning rules
    /// before it subscribes to StateChanged.
    /// </summary>
    public class SecurityPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private int _accountLockTime;
        /// <summary>
        /// Latest validator warnings keyed by id. It is null until the first StateChanged run
        /// completes, and while it is null every warning rule registered in the constructor passes.
        /// </summary>
        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;
        private bool _enableOsdWatermark;
        private bool _keepOrphanDomainUsers;
        private int _maximumLoginRetriesBeforeLockingOutAccount;
        private int _maximumNumberOfSimultaneousConnectionsPerLogin;
        private int _minimumNumberOfDigits;
        private int _minimumNumberOfLowercaseLetters;
        private int _minimumNumberOfSymbols;
        private int _minimumNumberOfUppercaseLetters;
        private int _minimumPasswordLength;
        private int _numberOfPreviousPasswordsToRemember;
        private int _passwordExpirationPeriod;
        /// <summary>
        /// Policies object shared through the parent view model's Objects list, so Save edits the
        /// same instance other pages hold. It is null when neither the parent nor the response
        /// supplies one; then HasPolicies is false and Save writes nothing.
        /// </summary>
        private Policies _policies;
        /// <summary>
        /// Clone of the resource given to Load. The StateChanged handler clones it again for
        /// validation, and the public Save compares incoming resources against it by reference.
        /// </summary>
        private Server _resource;
        /// <summary>
        /// Backs the four Disconnect properties, one bit each. Load copies it whole from the user
        /// policies and the static Save writes it back whole, so bits with no property here pass
        /// through unchanged.
        /// </summary>
        private UserManagementConfigurationFlags _userManagementConfigurationFlags;

        public SecurityPolicyViewModel()
        {
            // Range rules: each value must lie within the bounds given, and the message formats
            // the same two numbers. Changing a limit therefore means changing both the check and
            // the message arguments.
            AddValidationRule(() => MinimumPasswordLength, () => this, e => e.MinimumPasswordLength.IsInRange(0, 64), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfSymbols, () => this, e => e.MinimumNumberOfSymbols.IsInRange(0, 64), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfUppercaseLetters, () => this, e => e.MinimumNumberOfUppercaseLetters.IsInRange(0, 64), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfLowercaseLetters, () => this, e => e.MinimumNumberOfLowercaseLetters.IsInRange(0, 64), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            AddValidationRule(() => MinimumNumberOfDigits, () => this, e => e.MinimumNumberOfDigits.IsInRange(0, 64), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 64));
            // Cross-field rule attached to MinimumPasswordLength: the length must be at least the
            // sum of the four character-class minimums. Example: symbols 2, uppercase 2, lowercase
            // 2 and digits 3 sum to 9, so a length of 8 fails with the value-too-small message,
            // while 9 passes.
            AddValidationRule(() => MinimumPasswordLength, () => this, e => e.MinimumPasswordLength >= e.MinimumNumberOfSymbols + e.MinimumNumberOfUppercaseLetters + e.MinimumNumberOfLowercaseLetters + e.MinimumNumberOfDigits, e => Garvanex.Shell.Properties.Resources.GenericValidation_ValueTooSmall);
            // The expiration range includes 0, so the never-expire setting passes this rule.
            AddValidationRule(() => PasswordExpirationPeriod, () => this, e => e.PasswordExpirationPeriod.IsInRange(0, 366), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 366));
            AddValidationRule(() => NumberOfPreviousPasswordsToRemember, () => this, e => e.NumberOfPreviousPasswordsToRemember.IsInRange(0, 5), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 5));
            AddValidationRule(() => MaximumNumberOfSimultanousConnectionsPerLogin, () => this, e => e.MaximumNumberOfSimultanousConnectionsPerLogin.IsInRange(0, 65536), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 65536));
            AddValidationRule(() => MaximumLoginRetriesBeforeLockingOutAccount, () => this, e => e.MaximumLoginRetriesBeforeLockingOutAccount.IsInRange(0, 100), e => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 100));

            // Warning rules: each passes when _cyberSecurityWarnings is null or has no entry for
            // its id. Otherwise it shows that entry's Message at Warning severity rather than as
            // an error. Only the StateChanged handler rebuilds the dictionary, so these rules
            // reflect the last completed validator run.
            AddValidationRule(() => MinimumPasswordLength, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumPasswordLength) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumPasswordLength)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => MinimumNumberOfSymbols, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfSymbols) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfSymbols)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => MinimumNumberOfDigits, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfDigits) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfDigits)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => MinimumNumberOfUppercaseLetters, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfUppercaseLetters) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfUppercaseLetters)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => MinimumNumberOfLowercaseLetters, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfLowercaseLetters) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MinimumNumberOfLowercaseLetters)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => NumberOfPreviousPasswordsToRemember, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.NumberOfPreviousPasswordsToRemember) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.NumberOfPreviousPasswordsToRemember)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => PasswordExpirationPeriod, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.PasswordExpirationPeriod) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.PasswordExpirationPeriod)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => MaximumNumberOfSimultanousConnectionsPerLogin, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MaximumNumberOfSimultaneousConnectionsPerLogin) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MaximumNumberOfSimultaneousConnectionsPerLogin)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => MaximumLoginRetriesBeforeLockingOutAccount, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MaximumLoginRetriesBeforeLockingOutAccount) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.MaximumLoginRetriesBeforeLockingOutAccount)?.Message, severity: ValidationSeverity.Warning);

            // The four disconnect flags get warning rules only; as bools they have no range to
            // check.
            AddValidationRule(() => DisconnectIfDisabled, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfDisabled) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfDisabled)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => DisconnectIfPasswordChanged, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfPasswordChanged) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfPasswordChanged)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => DisconnectIfPasswordExpired, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfPasswordExpired) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfPasswordExpired)?.Message, severity: ValidationSeverity.Warning);
            AddValidationRule(() => DisconnectIfOAuthTokenReset, () => this, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfOAuthTokenReset) is null, e => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DisconnectIfOAuthTokenReset)?.Message, severity: ValidationSeverity.Warning);

            // Subscribed after all rules are registered, so Validate in the handler always finds
            // the full rule set.
            StateChanged += SecurityPolicyViewModel_StateChanged;
        }

        /// <summary>
        ///     Flag indicating whether the system disconnects clients from the system every 15 minutes when a user account is
        ///     disabled.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool DisconnectIfDisabled
        {
            // Reads one bit of the shared flag field, so all four Disconnect properties are views
            // of the single value that the static Save writes back.
            get => _userManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectIfDisabled);
            set
            {
                // Update is called only when SetFlag returns true. Load bypasses this setter by
                // assigning the flag field directly.
                if (EnumHelpers.SetFlag(ref _userManagementConfigurationFlags, UserManagementConfigurationFlags.DisconnectIfDisabled, value))
                    Update();
            }
        }

        /// <summary>
        ///     Flag indicating whether the client's watermark is enabled (true) or disabled (false).
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool EnableOsdWatermark
        {
            get => _enableOsdWatermark;
            // Unlike the int and Disconnect properties, this setter goes through SetField2 and
            // makes no separate Update call.
            set => SetField2(ref _enableOsdWatermark, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool KeepOrphanDomainUsers
        {
            get => _keepOrphanDomainUsers;
            // Kept as a bool here; the static Save merges it back into the system flags as the
            // KeepOrphanedDomainUsers bit.
            set => SetField2(ref _keepOrphanDomainUsers, value);
        }

        /// <summary>
        ///     Flag indicating whether the system disconnects clients from the system every 15 minutes if the user has changed his
        ///     password.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool DisconnectIfPasswordChanged
        {
            get => _userManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectIfPasswordChanged);
            set
            {
                // Same pattern as DisconnectIfDisabled, but on a different bit of the same field,
                // so setting one Disconnect property never changes another.
                if (EnumHelpers.SetFlag(ref _userManagementConfigurationFlags, UserManagementConfigurationFlags.DisconnectIfPasswordChanged, value))
                    Update();
            }
        }

        /// <summary>
        ///     Flag indicating whether the system disconnects clients from the system every 15 minutes if the user's password has
        ///     expired.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool DisconnectIfPasswordExpired
        {
            get => _userManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectIfPasswordExpired);
            set
            {
                if (EnumHelpers.SetFlag(ref _userManagementConfigurationFlags, UserManagementConfigurationFlags.DisconnectIfPasswordExpired, value))
                    Update();
            }
        }

        /// <summary>
        ///     Flag indicating whether the system disconnects clients from the system every 15 minutes if the user has been reset
        ///     OAuth Tokens.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool DisconnectIfOAuthTokenReset
        {
            get => _userManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectIfOAuthTokenReset);
            set
            {
                if (EnumHelpers.SetFlag(ref _userManagementConfigurationFlags, UserManagementConfigurationFlags.DisconnectIfOAuthTokenReset, value))
                    Update();
            }
        }

        /// <summary>
        ///     Number of minutes account will be locked if account has exceeded allowable number of login attempts
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int AccountLockTime
        {
            get => _accountLockTime;
            set
            {
                // SetField's result gates Update, the same pattern every int property here uses.
                // Out-of-range values are still stored and are only reported by the validation
                // rules.
                if (SetField(ref _accountLockTime, value))
                    Update();
            }
        }

        /// <summary>
        ///     Gets a flag indicating whether the policies have been loaded.
        /// </summary>
        public bool HasPolicies => _policies != null;

        /// <summary>
        ///     Maximum number of login retries before locking out the user's account.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MaximumLoginRetriesBeforeLockingOutAccount
        {
            get => _maximumLoginRetriesBeforeLockingOutAccount;
            set
            {
                if (SetField(ref _maximumLoginRetriesBeforeLockingOutAccount, value))
                    Update();
            }
        }

        /// <summary>
        ///     Maximum number of simultaneous connections per login allowed by the server.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MaximumNumberOfSimultanousConnectionsPerLogin
        {
            get => _maximumNumberOfSimultaneousConnectionsPerLogin;
            set
            {
                // Stored as given. The range rule allows 0 to 65536, and the static Save copies
                // the value into NumberOfMultipleLogins.
                if (SetField(ref _maximumNumberOfSimultaneousConnectionsPerLogin, value))
                    Update();
            }
        }

        /// <summary>
        ///     Minimum number of digits (0-9) required for the new password.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfDigits
        {
            get => _minimumNumberOfDigits;
            set
            {
                // Raising this minimum can break the sum rule attached to MinimumPasswordLength,
                // so that error shows on the length field rather than here.
                if (SetField(ref _minimumNumberOfDigits, value))
                    Update();
            }
        }

        /// <summary>
        ///     Minimum number of lowercase letters (a-z) required for the new password.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfLowercaseLetters
        {
            get => _minimumNumberOfLowercaseLetters;
            set
            {
                if (SetField(ref _minimumNumberOfLowercaseLetters, value))
                    Update();
            }
        }

        /// <summary>
        ///     Minimum number of symbols required for the new password.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfSymbols
        {
            get => _minimumNumberOfSymbols;
            set
            {
                if (SetField(ref _minimumNumberOfSymbols, value))
                    Update();
            }
        }

        /// <summary>
        ///     Minimum number of uppercase letters required for the new password.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MinimumNumberOfUppercaseLetters
        {
            get => _minimumNumberOfUppercaseLetters;
            set
            {
                if (SetField(ref _minimumNumberOfUppercaseLetters, value))
                    Update();
            }
        }

        /// <summary>
        ///     Minimum password length for new password.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MinimumPasswordLength
        {
            get => _minimumPasswordLength;
            set
            {
                // Besides its own 0 to 64 range, this value must stay at or above the sum of the
                // four character-class minimums.
                if (SetField(ref _minimumPasswordLength, value))
                    Update();
            }
        }

        /// <summary>
        ///     Number of old passwords that cannot be reused.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int NumberOfPreviousPasswordsToRemember
        {
            get => _numberOfPreviousPasswordsToRemember;
            set
            {
                if (SetField(ref _numberOfPreviousPasswordsToRemember, value))
                    Update();
            }
        }

        /// <summary>
        ///     Number of days before password expires. 0 = never
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int PasswordExpirationPeriod
        {
            get => _passwordExpirationPeriod;
            set
            {
                if (SetField(ref _passwordExpirationPeriod, value))
                    Update();
            }
        }

        #region ICSObjectPageViewModel Members

        /// <summary>
        ///     Loads the specified server.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            // Keeps a clone obtained through ICloneable. The casts throw if the resource does not
            // implement ICloneable, or if its clone is not a Server.
            _resource = (Server)((ICloneable)resource).Clone();

            //inspect the parent first 
            var securityPolicy = (Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);

            // Preferring the parent's instance lets pages editing the same server share one
            // Policies object. SingleOrDefault throws if the parent holds more than one object of
            // the Policies type.
            if (securityPolicy != null)
            {
                _policies = securityPolicy;
            }
            else if (response != null)
            {
                // Only the first Policies in the response is used. It is added to the parent's
                // list so a page loading later finds it there.
                _policies = response.GetCsObjects<Policies>().FirstOrDefault();

                if (_policies != null)
                    ParentViewModel.Objects.Add(_policies);
            }

            // Fields are assigned directly instead of through the setters, so loading calls
            // neither SetField nor Update. When no Policies was found, the fields keep their
            // earlier values.
            if (_policies != null)
            {
                var policies = _policies.GetUserPolicies();
                _minimumPasswordLength = policies.MinPasswordLength;
                _passwordExpirationPeriod = policies.PasswordExpirationPeriod;
                _minimumNumberOfSymbols = policies.MinSymbolsInPassword;
                _minimumNumberOfDigits = policies.MinDigitsInPassword;
                _minimumNumberOfLowercaseLetters = policies.MinLowercaseLettersInPassword;
                _minimumNumberOfUppercaseLetters = policies.MinUppercaseLettersInPassword;
                _maximumNumberOfSimultaneousConnectionsPerLogin = policies.NumberOfMultipleLogins;
                _numberOfPreviousPasswordsToRemember = policies.NumberPreviousPasswordsToRemember;
                _maximumLoginRetriesBeforeLockingOutAccount = policies.MaxLoginRetriesBeforeLockingOutAccount;
                _accountLockTime = policies.AccountLockTime;
                _userManagementConfigurationFlags = policies.UserManagementConfigurationFlags;

                var systemPolicies = _policies.GetSystemPolicies();
                // The two system flags are split into separate bools here, and the static Save
                // merges them back into SystemConfigurationFlags.
                _enableOsdWatermark = systemPolicies.SystemConfigurationFlags.HasFlag(SystemConfigurationFlags.EnableOSDWatermark);
                _keepOrphanDomainUsers = systemPolicies.SystemConfigurationFlags.HasFlag(SystemConfigurationFlags.KeepOrphanedDomainUsers);
            }

            // ResetChanges and UpdateState must stay after the field copying so that they see the
            // loaded values.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        ///     Saves the specified server.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Returns without writing when the resource passed in is this view model's own clone
            // from Load.
            if (ReferenceEquals(resource, _resource))
                return;

            // Without loaded policies, nothing is written and nothing is added to the request.
            if (_policies != null)
            {
                // Writes into the shared Policies instance itself, not a clone, so every page
                // holding that instance sees the change.
                Save(this, (Server)resource, _policies, null);

                // Matches by reference so the shared Policies is queued only once, even when
                // several pages save into the same request.
                if (request.UpdateRequestObjects.FirstOrDefault(x => ReferenceEquals(x.CSObject, _policies)) == null)
                    request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
            }
        }

        #endregion

        /// <summary>
        /// Copies the model's fields into the given Policies through its user and system policy
        /// objects. With null policies both blocks are skipped and nothing changes.
        /// </summary>
        private static void Save(SecurityPolicyViewModel model, Server server, Policies policies, Connection connection)
        {
            // Reads the user policies, overwrites each value the page edits, and writes the object
            // back with SetUserPolicies. Fields this method does not assign keep whatever
            // GetUserPolicies returned.
            var serverUserPolicies = policies?.GetUserPolicies();

            if (serverUserPolicies != null)
            {
                serverUserPolicies.MinPasswordLength = model._minimumPasswordLength;
                serverUserPolicies.PasswordExpirationPeriod = model._passwordExpirationPeriod;
                serverUserPolicies.MinSymbolsInPassword = model._minimumNumberOfSymbols;
                serverUserPolicies.MinDigitsInPassword = model._minimumNumberOfDigits;
                serverUserPolicies.MinLowercaseLettersInPassword = model._minimumNumberOfLowercaseLetters;
                serverUserPolicies.MinUppercaseLettersInPassword = model._minimumNumberOfUppercaseLetters;
                serverUserPolicies.NumberOfMultipleLogins = model._maximumNumberOfSimultaneousConnectionsPerLogin;
                serverUserPolicies.NumberPreviousPasswordsToRemember = model._numberOfPreviousPasswordsToRemember;
                serverUserPolicies.MaxLoginRetriesBeforeLockingOutAccount = model._maximumLoginRetriesBeforeLockingOutAccount;
                serverUserPolicies.AccountLockTime = model._accountLockTime;
                serverUserPolicies.UserManagementConfigurationFlags = model._userManagementConfigurationFlags;

                policies.SetUserPolicies(serverUserPolicies);
            }

            var serverSystemPolicies = policies?.GetSystemPolicies();

            if (serverSystemPolicies != null)
            {
                // Each SetFlag call passes one flag and its matching bool, and its result replaces
                // the flags value. The second call therefore starts from the first call's result.
                serverSystemPolicies.SystemConfigurationFlags = serverSystemPolicies.SystemConfigurationFlags.SetFlag(SystemConfigurationFlags.EnableOSDWatermark, model._enableOsdWatermark);
                serverSystemPolicies.SystemConfigurationFlags = serverSystemPolicies.SystemConfigurationFlags.SetFlag(SystemConfigurationFlags.KeepOrphanedDomainUsers, model._keepOrphanDomainUsers);

                policies.SetSystemPolicies(serverSystemPolicies);
            }
        }

        /// <summary>
        /// Runs on each StateChanged. It applies the current field values to clones so the live
        /// Policies and server objects stay unchanged, validates the clones and stores the warnings
        /// for the warning rules.
        /// </summary>
        private async void SecurityPolicyViewModel_StateChanged(object sender, EventArgs e)
        {
            // Before Load, or with no policies loaded, these clones can be null. The static Save
            // then does nothing, and the validator receives the null values.
            var clonedPolicies = _policies?.CloneEx();
            var clonedSite = _resource?.CloneEx();

            Save(this, clonedSite, clonedPolicies, null);

            var validator = new ServerCyberSecurityValidator(clonedSite, null, clonedPolicies, null);
            // ToDictionary throws if the validator returns two results with the same id. The field
            // is replaced only after the await completes, so if two runs overlap, the one that
            // finishes last sets the warnings.
            _cyberSecurityWarnings = (await validator.Validate(Globals.CurrentCyberSecuritySettings)).ToDictionary(x => x.CyberSecurityId);
            // Re-runs validation so the warning rules read the new dictionary; without this call
            // the new warnings would appear only on the next validation.
            Validate();
        }
    }
}

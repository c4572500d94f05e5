/*
 * Checks one server's settings against a chosen security level and returns at most one warning per
 * check id. It reads values from the policies, connection and storage directory list given to the
 * constructor. For most ids it picks a threshold from the level and compares it with the policy
 * value. The boolean checks fire only at Medium or High, and most of them only at High. A null
 * source, or a null policy object returned from it, means that check is skipped and yields no
 * warning. Every warning it returns names the server as its related object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Data.AuditRecords;
using Csc.Data.CyberSecurity;
using Garvanex.Shell.Properties;
using CentralServer;
using CentralServer.Audit;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public class ServerCyberSecurityValidator : CyberSecurityValidator
    {
        /// <summary>
        /// Built once from the audit event map: every event type whose category matches the
        /// server-security audit group. The AuditEnabled check uses it to spot ignored events that
        /// matter.
        /// </summary>
        private static readonly HashSet<EventType> SecurityEvents = new HashSet<EventType>(AuditEventHelpers.EventInfoMap.Values.Where(x => x.Category == Csc.Data.Properties.Resources.AuditEventGroups_ServerSecurity).Select(x => x.EventType));
        private readonly CentralServer.Connection _connection;
        private readonly CentralServer.Policies _policies;
        /// <summary>
        /// May be null; the StorageEncryption check is then skipped.
        /// </summary>
        private readonly List<StorageDirectory> _storageDirectories;
        private readonly CentralServer.Server _server;

        /// <summary>
        /// Any argument may be null; each check tests for null the part it needs before using it.
        /// </summary>
        public ServerCyberSecurityValidator(CentralServer.Server sever, CentralServer.Connection connection, CentralServer.Policies policies, List<StorageDirectory> storageDirectories)
        {
            _server = sever;
            _connection = connection;
            _policies = policies;
            _storageDirectories = storageDirectories;
        }

        /// <summary>
        /// Returns a completed task at once. The method is not async and does no awaiting, so a
        /// check never yields.
        /// </summary>
        protected override Task<CyberSecurityWarning> Validate(CyberSecurityId cyberSecurityId, CyberSecurityLevel level)
        {
            switch (cyberSecurityId)
            {
                case CyberSecurityId.ClientServerEncryption:
                    // Only the High level asks for encrypted client-server traffic; at Low and
                    // Medium this id never warns.
                    if (level == CyberSecurityLevel.High)
                    {
                        // The null-conditional call lets both a missing policies object and a null
                        // result fall through to no warning.
                        var serverSystemPolicies = _policies?.GetSystemPolicies();
                        if (serverSystemPolicies != null)
                        {
                            if (serverSystemPolicies.EncryptionCipher == EncryptionCipher.None)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_ServerConnectionsClientServerConnectionEncryption_Message, _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.Https:
                    if (level == CyberSecurityLevel.High)
                    {
                        // A null connection skips the check rather than warning.
                        if (_connection != null && !_connection.EnableHttps)
                        {
                            return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_ServerConnectionsHttps_Message, _server));
                        }
                    }
                    break;
                case CyberSecurityId.MinPasswordLength:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            // A level outside Low, Medium and High leaves the threshold at 0. The
                            // check then fires only for a negative policy value.
                            var expectedValue = 0;
                            switch (level)
                            {
                                case CyberSecurityLevel.Low: expectedValue = 6; break;
                                case CyberSecurityLevel.Medium: expectedValue = 8; break;
                                case CyberSecurityLevel.High: expectedValue = 12; break;
                            }

                            // A minimum below the level's threshold warns. For example, at High
                            // with a minimum of 10, 10 < 12, so the message reports 12.
                            if (serverUserPolicies.MinPasswordLength < expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyPasswordLength_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.MinSpecialChars:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // Low and Medium demand no symbols, so only High (one symbol) can
                                // warn here.
                                case CyberSecurityLevel.Low: expectedValue = 0; break;
                                case CyberSecurityLevel.Medium: expectedValue = 0; break;
                                case CyberSecurityLevel.High: expectedValue = 1; break;
                            }

                            if (serverUserPolicies.MinSymbolsInPassword < expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMinimumSpecialSymbols_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.MinDigits:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // Only High demands digits (two); the lower levels pass any
                                // non-negative setting.
                                case CyberSecurityLevel.Low: expectedValue = 0; break;
                                case CyberSecurityLevel.Medium: expectedValue = 0; break;
                                case CyberSecurityLevel.High: expectedValue = 2; break;
                            }

                            if (serverUserPolicies.MinDigitsInPassword < expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMinimumDigits_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.MinUppercase:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // Medium and High both demand two uppercase letters; Low demands
                                // one.
                                case CyberSecurityLevel.Low: expectedValue = 1; break;
                                case CyberSecurityLevel.Medium: expectedValue = 2; break;
                                case CyberSecurityLevel.High: expectedValue = 2; break;
                            }

                            if (serverUserPolicies.MinUppercaseLettersInPassword < expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMinimumUppercaseLetters_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.MinLowercase:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // The same thresholds as the uppercase check: one at Low, two at
                                // Medium and High.
                                case CyberSecurityLevel.Low: expectedValue = 1; break;
                                case CyberSecurityLevel.Medium: expectedValue = 2; break;
                                case CyberSecurityLevel.High: expectedValue = 2; break;
                            }

                            if (serverUserPolicies.MinLowercaseLettersInPassword < expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMinimumLowercaseLetters_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.PasswordsToRemember:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // At Low no history is required. Medium requires 1 remembered
                                // password and High requires 3, so a setting of 2 warns only at
                                // High.
                                case CyberSecurityLevel.Low: expectedValue = 0; break;
                                case CyberSecurityLevel.Medium: expectedValue = 1; break;
                                case CyberSecurityLevel.High: expectedValue = 3; break;
                            }

                            if (serverUserPolicies.NumberPreviousPasswordsToRemember < expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyNumberOfPasswordsToRemember_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.MaxPasswordAge:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // int.MaxValue at Low means any period passes, because a value can
                                // never be greater than int.MaxValue.
                                case CyberSecurityLevel.Low: expectedValue = int.MaxValue; break;
                                case CyberSecurityLevel.Medium: expectedValue = 90; break;
                                case CyberSecurityLevel.High: expectedValue = 30; break;
                            }

                            // A period of 0 is treated as int.MaxValue (no expiry), so it warns at
                            // Medium and High. At Medium, 120 > 90 warns, and 90 passes.
                            if ((serverUserPolicies.PasswordExpirationPeriod == 0 ? int.MaxValue : serverUserPolicies.PasswordExpirationPeriod) > expectedValue)
                            {
                                // The message shows the threshold plus one, so Medium reports 91
                                // and High reports 31. Low never reaches this line, so
                                // int.MaxValue + 1 is not formatted.
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMaxNumberOfDaysBetweenPasswordChange_Message_Format, expectedValue + 1), _server));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.MaxSimultaneousConnections:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // Low allows any number of logins. Medium and High allow one
                                // session per user, so 2 > 1 warns.
                                case CyberSecurityLevel.Low: expectedValue = int.MaxValue; break;
                                case CyberSecurityLevel.Medium: expectedValue = 1; break;
                                case CyberSecurityLevel.High: expectedValue = 1; break;
                            }

                            // A login limit of 0 is read as unlimited (int.MaxValue), so it fails
                            // at Medium and High.
                            if ((serverUserPolicies.NumberOfMultipleLogins == 0 ? int.MaxValue : serverUserPolicies.NumberOfMultipleLogins) > expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMaxNumberOfSimultaneousConnections_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;

                case CyberSecurityId.MaxFailedLogins:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        if (serverUserPolicies != null)
                        {
                            var expectedValue = 0;
                            switch (level)
                            {
                                // Low allows unlimited retries. Medium allows 5 and High allows 3;
                                // at Medium, 6 > 5 warns.
                                case CyberSecurityLevel.Low: expectedValue = int.MaxValue; break;
                                case CyberSecurityLevel.Medium: expectedValue = 5; break;
                                case CyberSecurityLevel.High: expectedValue = 3; break;
                            }

                            // A retry limit of 0 is read as never locking out, so it maps to
                            // int.MaxValue and warns at Medium and High.
                            if ((serverUserPolicies.MaxLoginRetriesBeforeLockingOutAccount == 0 ? int.MaxValue : serverUserPolicies.MaxLoginRetriesBeforeLockingOutAccount) > expectedValue)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyMaxUnsuccessfulLoginAttempts_Message_Format, expectedValue), _server));
                            }
                        }
                    }
                    break;

                case CyberSecurityId.AutomaticDisconnect:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        // The policies are fetched at every level, but a missing
                        // DisconnectClientsIfDisabled flag warns only at High.
                        if (serverUserPolicies != null && !serverUserPolicies.UserManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectClientsIfDisabled))
                        {
                            // The message formats the shared "property disabled" text with the
                            // caption of this setting. The next three cases reuse it with their
                            // own captions.
                            if (level == CyberSecurityLevel.High)
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format,
                                    Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfDisabled), _server));
                        }
                    }
                    break;
                case CyberSecurityId.AutomaticDisconnectPasswordChange:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        // Same pattern for the password-changed flag: a warning only at High when
                        // the flag is clear.
                        if (serverUserPolicies != null && !serverUserPolicies.UserManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectClientsIfPasswordChanged))
                        {
                            if (level == CyberSecurityLevel.High)
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format,
                                    Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfPasswordChanged), _server));
                        }
                    }
                    break;
                case CyberSecurityId.AutomaticDisconnectPasswordExpired:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        // Same pattern for the expired-password flag.
                        if (serverUserPolicies != null && !serverUserPolicies.UserManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectClientsIfExpired))
                        {
                            if (level == CyberSecurityLevel.High)
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format,
                                    Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfExpired), _server));
                        }
                    }
                    break;
                case CyberSecurityId.AutomaticDisconnectAuthTokenReset:
                    {
                        var serverUserPolicies = _policies?.GetUserPolicies();
                        // Same pattern for the auth-token-reset flag.
                        if (serverUserPolicies != null && !serverUserPolicies.UserManagementConfigurationFlags.HasFlag(UserManagementConfigurationFlags.DisconnectClientsIfAuthTokenReset))
                        {
                            if (level == CyberSecurityLevel.High)
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format,
                                    Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfAuthTokenReset), _server));
                        }
                    }
                    break;

                case CyberSecurityId.TwoFactor:
                    {
                        // The check reads the auth service configuration and warns at High when
                        // that service is not enabled.
                        var authServiceConfiguration = _policies?.GetAuthServiceConfiguration();
                        if (authServiceConfiguration != null)
                        {
                            if (level == CyberSecurityLevel.High && !authServiceConfiguration.Enabled)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_ServerAuthenticationPolicyTwoFactorEnabled_Message, _server));
                            }
                        }
                    }
                    break;

                case CyberSecurityId.AuditEnabled:
                    {
                        var serverAuditPolicy = _policies?.GetAuditPolicy();
                        if (serverAuditPolicy != null)
                        {
                            // Any ignored event that belongs to the server-security group fails
                            // the check at Medium or High. The loop returns on the first such
                            // match, and an empty ignore list passes.
                            if (level == CyberSecurityLevel.Medium || level == CyberSecurityLevel.High)
                            {
                                foreach (var ignoredEvent in serverAuditPolicy.IgnoredEvents)
                                {
                                    if (SecurityEvents.Contains(ignoredEvent))
                                    {
                                        return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_ServerAuditPolicyServerSecurityEnabled_Message, _server));
                                    }
                                }
                            }
                        }
                    }
                    break;

                case CyberSecurityId.RequireEmailForSharedLinks:
                    {
                        var sharedLinksConfiguration = _policies?.GetVideoSharingServiceConfiguration();
                        if (sharedLinksConfiguration != null)
                        {
                            if (level == CyberSecurityLevel.Medium || level == CyberSecurityLevel.High)
                            {
                                // HasFlag with the combined mask is true only when both
                                // EnableSharing and RequireEmail are set. Sharing enabled without
                                // RequireEmail warns, and so does a MailServerId of 0 even when
                                // both flags are set.
                                if (!sharedLinksConfiguration.Flags.HasFlag(VideoSharingServiceConfiguration.SharingFlags.EnableSharing | VideoSharingServiceConfiguration.SharingFlags.RequireEmail)
                                    || sharedLinksConfiguration.MailServerId == 0)
                                {
                                    return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, String.Format(Resources.CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format,
                                        Views.DetailViews.Server.VideoSharingServiceConfigurationView.GetRequireEmailCaption), _server));
                                }
                            }
                        }
                    }
                    break;
                case CyberSecurityId.StorageEncryption:
                    if (_storageDirectories != null)
                    {
                        if (level == CyberSecurityLevel.High)
                        {
                            // A single unencrypted directory is enough to warn at High. An empty
                            // list passes.
                            if (_storageDirectories.Any(x => x.EncryptionCipher == CentralServer.EncryptionCipher.None))
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_ServerStorageEncryption_Message, _server));
                            }
                        }
                    }
                    break;
            }

            // Reached for ids this class does not handle, for levels that skip a check, and for
            // every check that passes.
            return Task.FromResult<CyberSecurityWarning>(null);
        }
    }
}

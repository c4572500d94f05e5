/*
 * Checks one user account against a security level and returns at most one warning per id, naming
 * the user as the related object. Two ids are handled, and every other id yields null.
 */
using System;
using Csc.Data.CyberSecurity;
using CentralServer;
using System.Threading.Tasks;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public class UserCyberSecurityValidator : CyberSecurityValidator
    {
        private readonly CentralServer.User _user;

        public UserCyberSecurityValidator(CentralServer.User user)
        {
            _user = user;
        }

        protected override Task<CyberSecurityWarning> Validate(CyberSecurityId cyberSecurityId, CyberSecurityLevel level)
        {
            switch (cyberSecurityId)
            {
                case CyberSecurityId.PasswordNeverExpires:
                    // The warning depends only on level High, the Enabled flag and the Standard
                    // user type. Any enabled Standard user gets it; no expiry setting is read
                    // here.
                    if (level == CyberSecurityLevel.High)
                    {
                        // A masked result other than None means the Enabled bit is set.
                        if ((_user.Flags & UserFlags.Enabled) != UserFlags.None)
                        {
                            if (_user.UserType == UserTypeManaged.Standard)
                            {
                                return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_PasswordNeverExpires_Message, _user));
                            }
                        }
                    }
                    break;
                case CyberSecurityId.NonAdminsCanNeverLock:
                    // At Medium or High, a user carrying NeverLockAccountOnBadPassword is flagged
                    // whatever their type or enabled state.
                    if (level == CyberSecurityLevel.Medium || level == CyberSecurityLevel.High)
                    {
                        if ((_user.Flags & UserFlags.NeverLockAccountOnBadPassword) != UserFlags.None)
                        {
                            return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_NeverLockAccountOnBadPassword_Message, _user));
                        }
                    }
                    break;
            }
            return Task.FromResult<CyberSecurityWarning>(null);
        }
    }
}

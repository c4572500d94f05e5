/*
 * Table row for the users view that wraps a user group, a user or an LDAP user group. Only the
 * User constructor fills the two date properties and the status. The other user-specific
 * properties use an `as` cast, so they come out null on group rows.
 */
using System;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using Csc.Data;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
    using UserStatusKind = UserStatus;

    public class UsersTableItem : ResourceTableItem
    {
        public UsersTableItem(UserGroup userGroup) : base(userGroup)
        {
        }

        public UsersTableItem(User user) : base(user)
        {
            // DateTime.MinValue on the server means no date and becomes null. Any other value is
            // converted to UI time and floored. The activation column is filled from
            // AccountLockExpirationTime.
            AccountActivationDate = user.AccountLockExpirationTime == DateTime.MinValue
                ? (DateTime?)null
                : ConversionHelpers.FromServerToUiTime(user.AccountLockExpirationTime).Floor();

            AccountExpirationDate = user.AccountExpirationTime == DateTime.MinValue
                ? (DateTime?)null
                : ConversionHelpers.FromServerToUiTime(user.AccountExpirationTime).Floor();

            // ExternallyDisabled takes precedence: a user with Enabled true and ExternallyDisabled
            // true shows ExternallyDisabled.
            UserStatus = user.ExternallyDisabled
                ? UserStatusKind.ExternallyDisabled
                : (user.Enabled ? UserStatusKind.Enabled : UserStatusKind.Disabled);
        }

        public UsersTableItem(UserGroupLdap user) : base(user)
        {
        }

        public DateTime? AccountActivationDate { get; }

        public DateTime? AccountExpirationDate { get; }

        public string FullName => (Resource as User)?.FullName;

        public string Email => (Resource as User)?.EMail;

        public UserTypeManaged? UserType => (Resource as User)?.UserType;

        public bool? IsDisabledExternally => (Resource as User)?.ExternallyDisabled;

        public UserStatus? UserStatus { get; private set; }
    }
}

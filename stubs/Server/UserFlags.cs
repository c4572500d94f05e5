// Stand-in for the video management server's UserFlags values: account settings of a user.

using System;

namespace CentralServer
{
    [Flags]
    public enum UserFlags
    {
        None = 0,
        LocalUser = 1 << 0,
        NeverExpiringPassword = 1 << 1,
        CannotChangePassword = 1 << 2,
        MustChangePassword = 1 << 3,
        NeverLockAccountOnBadPassword = 1 << 4,
        Enabled = 1 << 5,
    }
}

// Stand-in for the video management server's UserManagementConfigurationFlags values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum UserManagementConfigurationFlags
    {
        None = 0,
        DisconnectIfDisabled = 1 << 0,
        DisconnectIfPasswordChanged = 1 << 1,
        DisconnectIfPasswordExpired = 1 << 2,
        DisconnectIfOAuthTokenReset = 1 << 3,
        DisconnectClientsIfDisabled = 1 << 4,
        DisconnectClientsIfPasswordChanged = 1 << 5,
        DisconnectClientsIfExpired = 1 << 6,
        DisconnectClientsIfAuthTokenReset = 1 << 7,
    }
}

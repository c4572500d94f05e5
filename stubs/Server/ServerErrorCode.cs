// Stand-in for the video management server's result codes (HRESULT-like values) of connect, login and requests.

namespace CentralServer
{
    public enum ServerErrorCode : uint
    {
        Succeeded = 0,
        NoError = 0,
        None = 0,

        /// <summary>The user name or the password is wrong (access denied).</summary>
        AccessDenied = 0x80070005,

        /// <summary>A request names something the server does not know or cannot use.</summary>
        InvalidArgument = 0x80070057,

        /// <summary>A requested object does not exist on the server.</summary>
        ObjectNotFound = 0x80070490,

        /// <summary>No server answers on the host.</summary>
        ServerNotAvailable = 0x800706BA,

        /// <summary>A security token is needed for the login.</summary>
        SecurityTokenRequired = 0x81060041,

        /// <summary>The password is right but must be changed before the login.</summary>
        InvalidPassword = 0x81060042,

        /// <summary>The login needs a second factor (a code sent to the user).</summary>
        TwoFactorAuthRequired = 0x81060043,

        /// <summary>The server runs without a valid licence.</summary>
        InvalidLicense = 0x81360040,

        /// <summary>The server's licence has expired.</summary>
        LicenseExpired = 0x81360043,

        /// <summary>No server is installed on this computer.</summary>
        ServerNotInstalled = 0x81360050,

        /// <summary>The item is not configured.</summary>
        NotConfigured = 0x81360051,

        /// <summary>The operation did not end in the time it was given.</summary>
        Timeout = 0x800705B4,
    }
}

// Stand-in for the video management server's audit event types: what an audit journal entry reports. The stand-in
// server writes logins (and refused ones), logouts, password changes, object changes and the logins refused for want
// of a licence.
// A member whose name is not plain words describes itself ([Description]), as the console's formatter reads.

using System.ComponentModel;

namespace CentralServer.Audit
{
    public enum EventType
    {
        None = 0,
        Unspecified = 1,
        [Description("User logged in")]
        UserLoggedIn = 100,
        [Description("User login failed")]
        UserLoginFailed = 101,
        [Description("User logged out")]
        UserLoggedOut = 102,
        [Description("User password changed")]
        UserPasswordChanged = 103,
        [Description("Object created")]
        ObjectCreated = 200,
        [Description("Object changed")]
        ObjectChanged = 201,
        [Description("Object deleted")]
        ObjectDeleted = 202,
        [Description("Invalid license")]
        InvalidLicense = 300,
    }
}

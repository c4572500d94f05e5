// Stand-in for the video management server's audit event types: what an audit journal entry reports. The stand-in
// server writes logins (and refused ones), logouts, password changes, object changes and the logins refused for want
// of a licence.

namespace CentralServer.Audit
{
    public enum EventType
    {
        None = 0,
        Unspecified = 1,
        UserLoggedIn = 100,
        UserLoginFailed = 101,
        UserLoggedOut = 102,
        UserPasswordChanged = 103,
        ObjectCreated = 200,
        ObjectChanged = 201,
        ObjectDeleted = 202,
        InvalidLicense = 300,
    }
}

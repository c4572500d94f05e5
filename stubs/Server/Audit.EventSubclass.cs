// Stand-in for the video management server's audit event subclasses: what part of the server an entry is about.

namespace CentralServer.Audit
{
    public enum EventSubclass
    {
        Unspecified = 0,
        Session = 1,
        Configuration = 2,
        Status = 3,
    }
}

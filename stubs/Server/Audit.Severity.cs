// Stand-in for the video management server's audit event severities, from the least to the most serious.

namespace CentralServer.Audit
{
    public enum Severity
    {
        Info,
        Audit,
        Warning,
        Error,
    }
}

// Stand-in for the video management server's Severity values, with the members the console uses.

namespace CentralServer
{
    public enum Severity
    {
        Audit,
    }
}

// Stand-in for the video management server's kinds of report.

namespace CentralServer
{
    public enum ReportTypes
    {
        PeriodicCounter,
        ResourceMap,
        ViewMap,
        ExternalServices,
    }
}

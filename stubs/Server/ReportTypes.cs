// Stand-in for the video management server's kinds of report, each describing itself as the reports table's TYPE.
// The audit report (SystemReports parameters) is the kind its view never sets, the default.

using System.ComponentModel;

namespace CentralServer
{
    public enum ReportTypes
    {
        [Description("Audit")]
        Audit,
        [Description("Periodic counter")]
        PeriodicCounter,
        [Description("Resource map")]
        ResourceMap,
        [Description("View map")]
        ViewMap,
        [Description("External services")]
        ExternalServices,
    }
}

// Stand-in for the report service's configuration of an automatic audit report (intervals in minutes).
namespace SystemReports.Serialization
{
    public class ReportConfiguration
    {
        public bool IsEmptyReportEnabled { get; set; }

        public int EmptyReportInterval { get; set; }

        public int MinimumReportInterval { get; set; }

        public int[] EventTypes { get; set; } = new int[0];
    }
}

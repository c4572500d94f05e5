// Stand-in for the video management server's ReportConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class ReportConfig : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ReportConfig;

        public bool Auto { get; set; }

        public ReportDateRanges DateRange { get; set; }

        public string Email { get; set; }

        public ReportDateRanges ExecutionInterval { get; set; }

        public int MailServerId { get; set; }

        public ReportTypes ReportType { get; set; }

        public string ReportParameters { get; set; }
    }
}

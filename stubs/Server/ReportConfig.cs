// Stand-in for the video management server's ReportConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class ReportConfig : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ReportConfig;

        public bool Auto { get; set; }

        public string DateRange { get; set; }

        public string Email { get; set; }

        public int ExecutionInterval { get; set; }

        public int MailServerId { get; set; }

        public int ReportType { get; set; }

        public string ReportParameters { get; set; }
    }
}

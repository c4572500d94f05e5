// Stand-in for the video management server's ReportStatus object, with the members the console uses.

using System;

namespace CentralServer
{
    public class ReportStatus : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ReportStatus;

        public enum ReportStatuses
        {
            None,
        }

        public string ErrorCode { get; set; }

        public string ErrorText { get; set; }

        public DateTime? ExecutionTime { get; set; }

        public DateTime? NextExecutionTime { get; set; }

        public string Status { get; set; }

        public int ReportId { get; set; }
    }
}

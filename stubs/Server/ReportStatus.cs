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

        public int ErrorCode { get; set; }

        public string ErrorText { get; set; }

        public double ExecutionTime { get; set; }

        public double NextExecutionTime { get; set; }

        public ReportStatuses Status { get; set; }

        public int ReportId { get; set; }
    }
}

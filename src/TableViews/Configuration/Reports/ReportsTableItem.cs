/*
 * Table row for a ReportConfig that copies its automation flag, execution interval, mail server id
 * and report type into read-only properties at construction.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Reports
{
    public class ReportsTableItem : ResourceTableItem
    {
        public ReportsTableItem(ReportConfig report)
            : base(resource: report)
        {
            // The values are copied once here, and the private setters keep them fixed afterwards.
            IsAutomated = report.Auto;
            ReportExecutionInterval = report.ExecutionInterval;
            MailServerId = report.MailServerId;
            ReportType = report.ReportType;
        }

        public bool? IsAutomated { get; private set; }

        public int? MailServerId { get; private set; }

        public ReportDateRanges? ReportExecutionInterval { get; private set; }

        public ReportTypes ReportType { get; private set; }
    }
}

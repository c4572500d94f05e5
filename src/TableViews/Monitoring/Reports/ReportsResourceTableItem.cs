/*
 * Builds one row of the reports monitoring table from a report's configuration and optional server
 * and report status snapshots, converting server timestamps to UI time and deriving an error code
 * and a row status. When a snapshot is null, the properties it would fill stay null.
 */
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Helpers;
using System;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Reports
{
    public class ReportsResourceTableItem : MonitoringResourceTableItem
    {
        public ReportsResourceTableItem(ReportConfig report, ServerStatus serverStatus, ReportStatus reportStatus)
            : base(report)
        {
            // A zero or invalid date becomes null before conversion, so the StatusTime cell stays
            // empty instead of showing a bogus date.
            if (serverStatus != null)
            {
                StatusTime =
                    serverStatus.StatusTime
                    .FromAODate()
                    .ConvertToNullIfInvalidOrZero()
                    .FromServerToUiTime();
            }

            if (reportStatus != null)
            {
                ExecutionTime =
                    reportStatus.ExecutionTime
                    .DoubleToDate()
                    .FromServerToUiTime();

                NextExecutionTime =
                    reportStatus.NextExecutionTime
                    .DoubleToDate()
                    .FromServerToUiTime();

                // The code is kept only when IsError reports it as an error, so a non-error code
                // leaves the Information column empty.
                ErrorCode = reportStatus.ErrorCode.IsError() ? (int?)reportStatus.ErrorCode : null;
                ErrorText = reportStatus.ErrorText;
                ReportStatus = reportStatus.Status;
                // Only two states come out of this constructor: Critical when the code is an
                // error, otherwise Unknown.
                Status = reportStatus.ErrorCode.IsError() ? TableItemStatus.Critical : TableItemStatus.Unknown;
            }
            else
            {
                // With no report status, the times, error fields and ReportStatus all stay null.
                Status = TableItemStatus.Unknown;
            }
        }

        public string ErrorText { get; private set; }

        public int? ErrorCode { get; private set; }

        public DateTime? ExecutionTime { get; private set; }

        public DateTime? NextExecutionTime { get; private set; }

        public ReportStatus.ReportStatuses? ReportStatus { get; private set; }

        public DateTime? StatusTime { get; private set; }
    }
}

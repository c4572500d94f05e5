// Stand-in for the video management server's AdminSession report and external database calls. The stand-in server
// has no report generator and no database service: runs and requests end with an error saying so.

using VMSManagedDatabases.Serialization;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// A run of a report: of the given configuration (a preview of unsaved settings), or else of the stored
        /// report with the id (a test run). The run ends with ObjectNotFound when neither names a report, else with
        /// NotConfigured (no report generator).
        /// </summary>
        public ReportSession CreateReport(ReportConfig reportConfig, int reportId, IManagedReportHandler handler)
        {
            ThrowIfClosed();
            var known = reportConfig != null || _server.GetObject<ReportConfig>(reportId) != null;
            return new ReportSession(handler, known ? ServerErrorCode.NotConfigured : ServerErrorCode.ObjectNotFound);
        }

        /// <summary>
        /// Passes a request (JSON) to the server's external database service and returns its code and answer (JSON
        /// <see cref="CommandResponse"/>). The stand-in has no such service: NotConfigured, with an answer saying so.
        /// </summary>
        public int TestExternalDatabaseConfiguration(ExternalDatabase.ExternalDatabaseType databaseType, ConfigurationTestRequestType requestType, string requestJson, out string responseJson)
        {
            ThrowIfClosed();
            var code = unchecked((int)ServerErrorCode.NotConfigured);
            responseJson = Serializer.Serialize(new CommandResponse
            {
                Result = (CommandResult)code,
                Message = "This server has no external database service."
            });
            return code;
        }
    }
}

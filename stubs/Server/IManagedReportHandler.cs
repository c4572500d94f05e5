// Stand-in for the video management server's IManagedReportHandler: what a report run tells the console.

namespace CentralServer
{
    public interface IManagedReportHandler
    {
        void OnReportProgress(double progress);

        void OnReportCompleted(ReportResult result);
    }
}

/*
 * Report run lifecycle: None, Running, then Cancelled, Completed or Disconnected.
 */
namespace Garvanex.Shell.Views.DetailViews.Report
{
    public enum ReportState
    {
        None,

        Running,

        Cancelled,

        Completed,

        Disconnected,
    }
}

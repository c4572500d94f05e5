namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// What is being done with a protected interval row; None (0) is a row at rest, which the
    /// grid shows with an empty status.
    /// </summary>
    public enum ProtectedIntervalItemState
    {
        None,
        Connecting,
        Reading,
        Deleting,
        Deleted,
    }
}

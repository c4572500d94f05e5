namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// A row whose status colours it in the table: critical and warning rows stand out.
    /// </summary>
    public interface IStatusItem
    {
        TableItemStatus Status { get; }
    }
}

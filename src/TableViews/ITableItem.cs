/*
 * Table row contract: settable visibility and a read-only TableItemStatus.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public interface ITableItem
    {
        bool IsVisible { get; set; }

        TableItemStatus Status { get; }
    }
}

/*
 * Table item that also exposes its underlying data object, untyped.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public interface IDataObjectTableItem : ITableItem
    {
        object DataObject { get; }
    }
}

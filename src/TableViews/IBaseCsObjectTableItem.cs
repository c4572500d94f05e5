/*
 * Table row backed by an ICSObject, with its id and created or updated flags.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews
{
    public interface IBaseCsObjectTableItem : IDataObjectTableItem
    {
        int Id { get; }

        ICSObject CsObject { get; }

        bool IsCreated { get; }

        bool IsUpdated { get; }
    }
}

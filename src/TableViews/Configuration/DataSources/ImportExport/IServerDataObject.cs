/*
 * Import/export item that returns an ICSObject from GetObject.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public interface IServerDataObject
    {
        ICSObject GetObject();
    }
}

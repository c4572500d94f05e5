/*
 * Import/export item that returns an IResource from GetObject.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public interface IResourceDataObject
    {
        IResource GetObject();
    }
}

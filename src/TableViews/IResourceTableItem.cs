/*
 * Table row for an IResource, adding image type, title and an optional folder id.
 */
using CentralServer;
using Garvanex.Shell.Data;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews
{
    public interface IResourceTableItem : IBaseCsObjectTableItem
    {
        IResource Resource { get; }
        ImageType ImageType { get; }
        string Title { get; }
        int? FolderId { get; }
    }
}

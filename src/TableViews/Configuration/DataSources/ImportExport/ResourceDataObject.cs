/*
 * Adds resource fields (title, folder id and type) on top of ServerDataObject. The interface
 * exposes GetObject as an IResource, so callers can rebuild resources without knowing the concrete
 * type.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public interface IResourceDataObject : IServerDataObject
    {
        new IResource GetObject();
        string Title { get; set; }
        int FolderId { get; set; }
        ResourceType Type { get; set; }
    }

    public abstract class ResourceDataObject<T> : ServerDataObject<T>, IResourceDataObject where T : IResource
    {
        IResource IResourceDataObject.GetObject()
        {
            return (IResource)GetObject();
        }

        public string Title { get; set; }
        public int FolderId { get; set; }
        public ResourceType Type { get; set; }

        public override void Read(T resource)
        {
            base.Read(resource);

            Title = resource.Title;
            Type = resource.Type;
            FolderId = resource.FolderId;
        }

        /// <summary>
        /// Type is read but not written back, so a rebuilt resource keeps whatever Type its
        /// constructor gives it.
        /// </summary>
        public override void Write(T resource)
        {
            base.Write(resource);

            resource.Title = Title;
            resource.FolderId = FolderId;
        }

    }
}

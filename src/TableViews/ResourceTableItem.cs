/*
 * Wraps an IResource as a table row, copying its image type, folder, type and title into read-only
 * properties at construction. The underlying object stays reachable through Resource.
 */
using Csc.Data;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews
{
    public class ResourceTableItem : BaseCsObjectTableItem, IResourceTableItem
    {
        public ResourceTableItem(IResource resource)
            : base(resource)
        {
            ImageType = Resource.GetImageType();
            // A FolderId of 0 is stored as null, so 0 shows as no folder while 5 stays 5.
            FolderId = Resource.FolderId == 0 ? null : (int?)Resource.FolderId;
            ItemType = Resource.Type;
            Title = resource.Title;
        }

        public ResourceType ItemType { get; }
        public ImageType ImageType { get; }
        public int? FolderId { get; }
        public string Title { get; }

        /// <summary>
        /// Casts the object passed to the base constructor, which the constructor always receives
        /// as an IResource.
        /// </summary>
        public IResource Resource => (IResource) CsObject;

        public override string ToString()
        {
            return string.Format(Resources.ResourceTableItem_ToString_Format, Resource.Type, Resource.Title, Resource.Id);
        }
    }
}

// Stand-in for the video management server's Resource: the common part of every named resource (title, resource
// type, folder, parent). A plain Resource also names a resource by id in requests.

namespace CentralServer
{
    public class Resource : CSObject, IResource
    {
        public Resource()
        {
            Type = DefaultType;
        }

        public Resource(ResourceType type)
        {
            Type = type;
        }

        public override CSObjectTypes ObjectType => CSObjectTypes.Resource;

        public string Title { get; set; }

        public ResourceType Type { get; set; }

        public int FolderId { get; set; }

        /// <summary>
        /// The resource this one belongs to (a channel's device, a device's server); 0 for none.
        /// </summary>
        public int ParentId { get; set; }

        protected virtual ResourceType DefaultType => ResourceType.Resource;

        public override string ToString()
        {
            return Title ?? base.ToString();
        }
    }
}

// Stand-in for the video management server's ResourceFolderRelation configuration object, with the members the console uses.

namespace CentralServer
{
    public class ResourceFolderRelation : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ResourceFolderRelation;

        public bool IsEditable { get; set; }

        public bool IsEditableToSubfolders { get; set; }

        public bool IsVisibleToSubfolders { get; set; }

        public int ResourceId { get; set; }
    }
}

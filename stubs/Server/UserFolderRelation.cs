// Stand-in for the video management server's UserFolderRelation configuration object, with the members the console uses.

namespace CentralServer
{
    public class UserFolderRelation : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserFolderRelation;

        public int UserOrGroupId { get; set; }
    }
}

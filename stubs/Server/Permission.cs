// Stand-in for the video management server's Permission object, with the members the console uses.

namespace CentralServer
{
    public class Permission : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Permission;

        public int RecipientId { get; set; }

        public int ResourceId { get; set; }
    }
}

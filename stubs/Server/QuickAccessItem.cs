// Stand-in for the video management server's QuickAccessItem configuration object, with the members the console uses.

namespace CentralServer
{
    public class QuickAccessItem : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.QuickAccessItem;

        public string QuickAccessId { get; set; }

        public int ResourceId { get; set; }
    }
}

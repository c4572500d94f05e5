// Stand-in for the video management server's OnvifServerChannel object, with the members the console uses.

namespace CentralServer
{
    public class OnvifServerChannel : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.OnvifServerChannel;

        public int ChannelId { get; set; }

        public int ParentId { get; set; }
    }
}

// Stand-in for the video management server's Counter configuration object, with the members the console uses.

namespace CentralServer
{
    public class Counter : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Counter;

        public int ChannelId { get; set; }

        public string Name { get; set; }

        public int ServerId { get; set; }

        public int DeviceCounterId { get; set; }
    }
}

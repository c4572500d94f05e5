// Stand-in for the video management server's ServerStorage configuration object, with the members the console uses.

namespace CentralServer
{
    public class ServerStorage : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ServerStorage;

        public int ServerId { get; set; }
    }
}

// Stand-in for the video management server's GlobalEvent configuration object, with the members the console uses.

namespace CentralServer
{
    public class GlobalEvent : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.GlobalEvent;
    }
}

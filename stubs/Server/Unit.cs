// Stand-in for the video management server's Unit configuration object, with the members the console uses.

namespace CentralServer
{
    public class Unit : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Unit;
    }
}

// Stand-in for the video management server's DeviceChannelGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class DeviceChannelGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DeviceChannelGroup;
    }
}

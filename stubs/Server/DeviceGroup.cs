// Stand-in for the video management server's DeviceGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class DeviceGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DeviceGroup;

        protected override ResourceType DefaultType => ResourceType.DeviceGroup;
    }
}

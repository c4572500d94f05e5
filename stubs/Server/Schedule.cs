// Stand-in for the video management server's Schedule configuration object, with the members the console uses.

namespace CentralServer
{
    public class Schedule : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Schedule;

        protected override ResourceType DefaultType => ResourceType.Schedule;
    }
}

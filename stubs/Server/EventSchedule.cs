// Stand-in for the video management server's EventSchedule configuration object, with the members the console uses.

namespace CentralServer
{
    public class EventSchedule : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.EventSchedule;

        protected override ResourceType DefaultType => ResourceType.EventSchedule;

        public int UserCalendarId { get; set; }
    }
}

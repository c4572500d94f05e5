// Stand-in for the video management server's EventScheduleItem object, with the members the console uses.

namespace CentralServer
{
    public class EventScheduleItem : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.EventScheduleItem;

        public int ResourceId { get; set; }

        public int TimeFrom { get; set; }

        public int TimeTo { get; set; }
    }
}

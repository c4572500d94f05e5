// Stand-in for the video management server's Event configuration object, with the members the console uses.

namespace CentralServer
{
    public class Event : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Event;

        public EventTypes EventType { get; set; }

        public int ResourceParameterId { get; set; }

        public int SourceId { get; set; }

        public string Identifier { get; set; }
    }
}

// Stand-in for the video management server's EventCondition configuration object, with the members the console uses.

namespace CentralServer
{
    public class EventCondition : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.EventCondition;

        protected override ResourceType DefaultType => ResourceType.EventCondition;

        public int ServerId { get; set; }

        public bool DefaultState { get; set; }

        public bool SaveState { get; set; }
    }
}

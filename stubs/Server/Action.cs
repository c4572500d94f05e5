// Stand-in for the video management server's Action configuration object, with the members the console uses.

namespace CentralServer
{
    public class Action : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Action;

        protected override ResourceType DefaultType => ResourceType.Action;

        public ActionTypes ActionType { get; set; }

        public string Parameters { get; set; }

        public int ResourceParameterId { get; set; }

        public int TargetId { get; set; }

        public string Token { get; set; }
    }
}

// Stand-in for the video management server's Indicator configuration object, with the members the console uses.

namespace CentralServer
{
    public class Indicator : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Indicator;

        protected override ResourceType DefaultType => ResourceType.Indicator;

        public class State
        {
            public string ArgbColor { get; set; }

            public string Title { get; set; }

        }

        public int ServerId { get; set; }

        public string States { get; set; }

        public bool SaveState { get; set; }
    }
}

// Stand-in for the video management server's Indicator configuration object, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class Indicator : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Indicator;

        protected override ResourceType DefaultType => ResourceType.Indicator;

        public class State
        {
            public int ArgbColor { get; set; }

            public string Title { get; set; }

        }

        public int ServerId { get; set; }

        public List<State> States { get; set; } = new List<State>();

        public bool SaveState { get; set; }
    }
}

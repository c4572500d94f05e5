// Stand-in for the video management server's Tag configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class Tag : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Tag;

        protected override ResourceType DefaultType => ResourceType.Tag;

        public int ArgbColor { get; set; }

        public TagFlags Flags { get; set; }

        public Guid Guid { get; set; }
    }
}

// Stand-in for the video management server's SubjectLpr configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class SubjectLpr : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SubjectLpr;

        public int ArgbColor { get; set; }

        public SubjectFlags Flags { get; set; }

        public string Guid { get; set; }

        public string Pattern { get; set; }
    }
}

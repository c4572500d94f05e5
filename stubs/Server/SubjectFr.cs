// Stand-in for the video management server's SubjectFr configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class SubjectFr : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SubjectFr;

        public int ArgbColor { get; set; }

        public SubjectFlags Flags { get; set; }

        public string Guid { get; set; }

        public string Pattern { get; set; }
    }
}

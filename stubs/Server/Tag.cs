// Stand-in for the video management server's Tag configuration object, with the members the console uses.

namespace CentralServer
{
    public class Tag : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Tag;

        protected override ResourceType DefaultType => ResourceType.Tag;

        public int ArgbColor { get; set; }

        public TagFlags Flags { get; set; }

        /// <summary>
        /// The tag's own id across servers (a GUID in "D" format).
        /// </summary>
        public string Guid { get; set; }
    }
}

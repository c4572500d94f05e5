// Stand-in for the video management server's SharedChannel configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class SharedChannel : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SharedChannel;

        public bool IsEnabled { get; set; }

        public int SourceId { get; set; }

        public bool UseSubstream { get; set; }
    }
}

// Stand-in for the video management server's SharedChannel configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class SharedChannel : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SharedChannel;

        /// <summary>
        /// How the channel is shared (the resource type stays in <see cref="Resource.Type"/>).
        /// </summary>
        public new SharedChannelTypes Type { get; set; }

        public bool IsEnabled { get; set; }

        public int SourceId { get; set; }

        public bool UseSubstream { get; set; }
    }
}

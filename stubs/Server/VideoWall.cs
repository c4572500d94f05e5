// Stand-in for the video management server's VideoWall configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class VideoWall : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.VideoWall;

        protected override ResourceType DefaultType => ResourceType.VideoWall;

        public int ColumnCount { get; set; }

        public int RowCount { get; set; }

        public int ServerId { get; set; }
    }
}

// Stand-in for the video management server's DataSource configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class DataSource : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DataSource;

        protected override ResourceType DefaultType => ResourceType.DataSource;

        public DataSourceTypes DataSourceType { get; set; }

        public bool IsEnabled { get; set; }

        public int ProfileId { get; set; }

        public int ServerId { get; set; }
    }
}

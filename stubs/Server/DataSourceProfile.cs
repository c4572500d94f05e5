// Stand-in for the video management server's DataSourceProfile configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class DataSourceProfile : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DataSourceProfile;

        protected override ResourceType DefaultType => ResourceType.DataSourceProfile;

        public int DatabaseId { get; set; }

        public DataSourceProfileTypes ProfileType { get; set; }
    }
}

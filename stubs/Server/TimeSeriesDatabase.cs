// Stand-in for the video management server's TimeSeriesDatabase configuration object, with the members the console uses.

namespace CentralServer
{
    public class TimeSeriesDatabase : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.TimeSeriesDatabase;

        protected override ResourceType DefaultType => ResourceType.TimeSeriesDatabase;

        public string ClientConfig { get; set; }

        public string Config { get; set; }

        public bool IsEnabled { get; set; }

        public string SystemId { get; set; }
    }
}

// Stand-in for the video management server's ExternalDatabase configuration object, with the members the console uses.

namespace CentralServer
{
    public class ExternalDatabase : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ExternalDatabase;

        public enum ExternalDatabaseType
        {
            Network,
            Audit,
            History,
            Server,
        }

        public bool IsEnabled { get; set; }

        public string Configuration { get; set; }
    }
}

// Stand-in for the video management server's ExternalDatabase configuration object, with the members the console uses.

namespace CentralServer
{
    public class ExternalDatabase : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ExternalDatabase;

        public enum ExternalDatabaseType
        {
            Network,
            Audit,
            History,
            Server,
        }

        /// <summary>
        /// What the database holds (the resource type stays in <see cref="Resource.Type"/>).
        /// </summary>
        public new ExternalDatabaseType Type { get; set; }

        public bool IsEnabled { get; set; }

        public string Configuration { get; set; }
    }
}

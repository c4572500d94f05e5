// Stand-in for the video management server's AccessControlConfig configuration object, with the members the console uses.

namespace CentralServer
{
    /// <summary>
    /// Object type AccessControlConfig, default resource type AccessControl; other members are
    /// plain properties.
    /// </summary>
    public class AccessControlConfig : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.AccessControlConfig;

        protected override ResourceType DefaultType => ResourceType.AccessControl;

        public AccessControlTypes AccessControlType { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsPasswordSet { get; set; }

        public bool MergeDoors { get; set; }

        public string Password { get; set; }

        public int ServerId { get; set; }

        public string User { get; set; }

        public string Definitions { get; set; }
    }
}

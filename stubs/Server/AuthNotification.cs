// Stand-in for the video management server's AuthNotification configuration object, with the members the console uses.

namespace CentralServer
{
    public class AuthNotification : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.AuthNotification;

        public string ProviderTypes { get; set; }

        public int ProviderResourceId { get; set; }

        public int ProviderType { get; set; }
    }
}

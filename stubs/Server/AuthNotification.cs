// Stand-in for the video management server's AuthNotification configuration object, with the members the console uses:
// how a second login factor is sent (by mail or by SMS through a provider resource).

namespace CentralServer
{
    public class AuthNotification : Resource
    {
        public enum ProviderTypes
        {
            Email,
            Sms,
        }

        public override CSObjectTypes ObjectType => CSObjectTypes.AuthNotification;

        public int ProviderResourceId { get; set; }

        public ProviderTypes ProviderType { get; set; }
    }
}

// Stand-in for the video management server's OnvifServer configuration object, with the members the console uses.

namespace CentralServer
{
    public class OnvifServer : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.OnvifServer;

        public bool IsEnabled { get; set; }

        public int ServerId { get; set; }

        public int ListenPort { get; set; }

        public string Password { get; set; }

        public string UserName { get; set; }
    }
}

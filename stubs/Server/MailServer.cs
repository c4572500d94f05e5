// Stand-in for the video management server's MailServer configuration object, with the members the console uses.

namespace CentralServer
{
    public class MailServer : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.MailServer;

        protected override ResourceType DefaultType => ResourceType.MailServer;

        public int AgregationCount { get; set; }

        public int AgregationTime { get; set; }

        public string Host { get; set; }

        public string Password { get; set; }

        public int Port { get; set; }

        public MailServerSecurityMode SecurityMode { get; set; }

        public string Sender { get; set; }

        public string Username { get; set; }
    }
}

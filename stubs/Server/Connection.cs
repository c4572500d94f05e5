// Stand-in for the video management server's Connection object, with the members the console uses.

namespace CentralServer
{
    public class Connection : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Connection;

        [System.Flags]
        public enum CloudConfigurationFlags
        {
            None = 0,
            EnableUpnp = 1 << 0,
            EnableManualPortForwarding = 1 << 1,
        }

        public string Address { get; set; }

        public int HttpPort { get; set; }

        public int HttpPortPublic { get; set; }

        public int NetworkId { get; set; }

        public int ResourceId { get; set; }

        public int VmsPort { get; set; }

        public int VmsPortPublic { get; set; }

        public int CertId { get; set; }

        public CloudConfigurationFlags CloudFlags { get; set; }

        public bool EnableHttps { get; set; }

        public int HttpsPort { get; set; }

        public int HttpsPortPublic { get; set; }

        public int MulticastMode { get; set; }

        public int RtspPort { get; set; }

        public string SnmpCommunity { get; set; }

        public int SnmpPort { get; set; }
    }
}

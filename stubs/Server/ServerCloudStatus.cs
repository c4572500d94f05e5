// Stand-in for the video management server's ServerCloudStatus data: how the server is reached through the cloud
// connector (its external port, the connector's and the router's state, when this was found).

namespace CentralServer
{
    public class ServerCloudStatus
    {
        public int VmsPort { get; set; }

        public string CloudConnectorServerStatus { get; set; }

        public string RouterStatus { get; set; }

        /// <summary>
        /// When the status was taken (OLE automation date, UTC).
        /// </summary>
        public double Timestamp { get; set; }
    }
}

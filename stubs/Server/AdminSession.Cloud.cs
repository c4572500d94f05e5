// Stand-in for the video management server's AdminSession cloud connector calls. The stand-in is connected to no
// cloud service and reaches no router: it says so.

using System;
using System.Linq;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// The server's cloud connector state: its VMS port (stored, else 60554), not connected, no router reached.
        /// </summary>
        public ServerCloudStatus GetServerCloudStatus()
        {
            ThrowIfClosed();
            var server = _server.GetObjects<Server>().FirstOrDefault();
            var connection = server == null ? null : _server.GetObjects<Connection>().FirstOrDefault(x => x.ResourceId == server.Id);
            return new ServerCloudStatus
            {
                VmsPort = connection != null && connection.VmsPort > 0 ? connection.VmsPort : DefaultVmsPort,
                CloudConnectorServerStatus = "Not connected",
                RouterStatus = "Not available",
                Timestamp = DateTime.UtcNow.ToOADate()
            };
        }

        /// <summary>
        /// Tries the cloud service at the address: false with ServerNotAvailable, since the stand-in reaches none.
        /// </summary>
        public bool TestCloudServiceConnection(string cloudUrl, out int error, out string errorText)
        {
            ThrowIfClosed();
            error = unchecked((int)ServerErrorCode.ServerNotAvailable);
            errorText = "This server reaches no cloud service.";
            return false;
        }
    }
}

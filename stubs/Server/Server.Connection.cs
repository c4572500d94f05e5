// Stand-in for the video management server's Server object: the address part that GetServerWithConnection fills.

namespace CentralServer
{
    public partial class Server
    {
        /// <summary>
        /// The address ("address:port") at which the server is reached; set by AdminSession.GetServerWithConnection.
        /// </summary>
        public string Host { get; set; }
    }
}

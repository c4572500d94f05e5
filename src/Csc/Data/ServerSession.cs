using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// What a connection holds at one moment: its state, the last server result and, once the server
    /// answers, the client and (after a login) the admin session. Each state change makes a new one.
    /// </summary>
    public class ServerSession
    {
        internal ServerSession(ConnectionState connectionState, ServerErrorCode result, ServerClient client, AdminSession adminSession)
        {
            ConnectionState = connectionState;
            Result = result;
            Client = client;
            AdminSession = adminSession;
        }

        public ConnectionState ConnectionState { get; }

        /// <summary>
        /// The server's answer to the last connect or login; Succeeded while nothing failed.
        /// </summary>
        public ServerErrorCode Result { get; }

        /// <summary>
        /// The server answers (a user may or may not be logged in).
        /// </summary>
        public bool IsServerConnected => ConnectionState >= ConnectionState.Connected;

        /// <summary>
        /// A user is logged in.
        /// </summary>
        public bool IsConnected => ConnectionState == ConnectionState.Authorized;

        public ServerClient Client { get; }

        public AdminSession AdminSession { get; }
    }
}

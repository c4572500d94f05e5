namespace Csc.Data
{
    /// <summary>
    /// The steps of a connection, in order: a later state includes the earlier ones.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        /// <summary>
        /// The server answers; no user is logged in yet.
        /// </summary>
        Connected,
        /// <summary>
        /// The server answers and waits for credentials from an external authorization.
        /// </summary>
        ReadyForCredentials,
        /// <summary>
        /// The user is logged in.
        /// </summary>
        Authorized
    }
}

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// Which journal a query reads.
    /// </summary>
    public enum SourceDatabase
    {
        Unknown,
        /// <summary>
        /// The journal of the server the console is connected to.
        /// </summary>
        LocalServer,
        /// <summary>
        /// The journal of the central server.
        /// </summary>
        CentralServer,
        Central = CentralServer,
        /// <summary>
        /// The journal of the server the query names.
        /// </summary>
        SelectedServer,
        AllServers,
        /// <summary>
        /// An external audit database of a server.
        /// </summary>
        External,
        Temporary
    }
}

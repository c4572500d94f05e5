// Stand-in for the video management server's ServerRoles values, with the members the console uses.

using System;

namespace CentralServer
{
    /// <summary>
    /// Each role is one bit, so roles combine with |; Sensor, 1 &lt;&lt; 31, is the int's sign bit,
    /// so any value holding it is negative.
    /// </summary>
    [Flags]
    public enum ServerRoles
    {
        None = 0,
        Video = 1 << 0,
        Database = 1 << 1,
        Streaming = 1 << 2,
        Replication = 1 << 3,
        Db = 1 << 4,
        LicenseServer = 1 << 5,
        ExportServer = 1 << 6,
        LocalServer = 1 << 7,
        DatabaseMigrator = 1 << 8,
        TransitionServer = 1 << 9,
        Configuration = 1 << 10,
        EventService = 1 << 11,
        FederatedArchiveService = 1 << 12,
        AgentManager = 1 << 13,
        CloudConnector = 1 << 14,
        Host = 1 << 15,
        Root = 1 << 16,
        DatabaseServer = 1 << 17,
        NoteDatabaseServer = 1 << 18,
        Mirror = 1 << 19,
        ServerDataSource = 1 << 20,
        CentralServer = 1 << 21,
        FailoverNode = 1 << 22,
        Primary = 1 << 23,
        Secondary = 1 << 24,
        CameraServer = 1 << 25,
        NvrServer = 1 << 26,
        Server = 1 << 27,
        eAlarmServer = 1 << 28,
        eServiceDispatcher = 1 << 29,
        eVideoServer = 1 << 30,
        Sensor = 1 << 31,
    }
}

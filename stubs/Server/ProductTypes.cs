// Stand-in for the video management server's ProductTypes values, with the members the console uses.

namespace CentralServer
{
    public enum ProductTypes
    {
        None,
        RecordingServer,
        ConsoleMonitoringServer,
        StandardServer,
        StandardSharedLimitDevicesServer,
        VmsServer,
        Acm,
    }
}

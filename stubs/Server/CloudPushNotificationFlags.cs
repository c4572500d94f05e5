// Stand-in for the video management server's CloudPushNotificationFlags values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum CloudPushNotificationFlags
    {
        None = 0,
        Disable = 1 << 0,
        EnableDirect = 1 << 1,
        EnableCloud = 1 << 2,
    }
}

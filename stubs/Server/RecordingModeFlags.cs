// Stand-in for the video management server's recording mode flags of a stream: AlertMode records only around alerts
// (none = continuous recording).

using System;

namespace CentralServer
{
    [Flags]
    public enum RecordingModeFlags
    {
        None = 0,
        AlertMode = 1 << 0,
    }
}

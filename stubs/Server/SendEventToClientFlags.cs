// Stand-in for the video management server's ways of showing an event sent to a client: in the alert pane, as a
// message, as a notification, in the mobile app, with a sound.

using System;

namespace CentralServer
{
    [Flags]
    public enum SendEventToClientFlags
    {
        None = 0,
        Alert = 1 << 0,
        Message = 1 << 1,
        Notification = 1 << 2,
        MobileApp = 1 << 3,
        PlayAudio = 1 << 4,
    }
}

// Stand-in for the video management server's RecordingStreamTypes values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum RecordingStreamTypes
    {
        None = 0,
        VideoCompressed = 1 << 0,
        VideoSound = 1 << 1,
        Sound = 1 << 2,
        VideoUncompressed = 1 << 3,
        ProtectedRecording = 1 << 4,
        Audio = 1 << 5,
        VCA = 1 << 6,
        Motion = 1 << 7,
        Text = 1 << 8,
    }
}

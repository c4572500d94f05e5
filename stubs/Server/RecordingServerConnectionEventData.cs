// Stand-in for the video management server's RecordingServerConnectionEventData data, with the members the console uses.

namespace CentralServer
{
    public class RecordingServerConnectionEventData
    {
        public bool OnConnect { get; set; }
    }
}

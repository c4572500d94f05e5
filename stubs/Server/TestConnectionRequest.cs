// Stand-in for the video management server's request to measure the connection between the central server and a
// server: how many buffers of which size, in which direction, within which time.

namespace CentralServer
{
    public class TestConnectionRequest
    {
        public int ServerId { get; set; }

        public int MaxExecutionTimeMs { get; set; }

        public int BufferCount { get; set; }

        public int BufferSize { get; set; }

        public bool DirectionToServer { get; set; }
    }
}

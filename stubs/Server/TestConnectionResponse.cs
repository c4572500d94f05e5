// Stand-in for the video management server's result of a connection measurement: 0 or the error, and the speed.

namespace CentralServer
{
    public class TestConnectionResponse
    {
        public int Error { get; set; }

        public double SpeedBytesPerSecond { get; set; }
    }
}

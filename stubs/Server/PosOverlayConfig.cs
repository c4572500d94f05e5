// Stand-in for the video management server's PosOverlayConfig data, with the members the console uses.

namespace CentralServer
{
    public class PosOverlayConfig
    {
        public int ArgbColor { get; set; }

        public int LineCount { get; set; }

        public int LineTimeout { get; set; }

        public System.Windows.Rect Rect { get; set; }
    }
}

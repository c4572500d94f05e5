// Stand-in for the video management server's DewarpConfig data, with the members the console uses: how a channel's
// fisheye picture is dewarped.

using System.Windows;

namespace CentralServer
{
    public class DewarpConfig
    {
        public DewarpTypes Type { get; set; } = DewarpTypes.Disabled;

        /// <summary>
        /// The lens profile (an id of AdminSession.GetLensList) for Panamorph dewarping.
        /// </summary>
        public int LensType { get; set; }

        public MountTypes MountType { get; set; }

        /// <summary>
        /// The fisheye circle in units of the picture: X and Y its centre, Width (and Height) its diameter; by default
        /// the whole picture.
        /// </summary>
        public Rect Position { get; set; } = new Rect(new Point(0.5, 0.5), new Size(1, 1));
    }
}

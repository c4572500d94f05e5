// Stand-in for the video management server's VideoWallScreen configuration object, with the members the console uses.

namespace CentralServer
{
    public class VideoWallScreen : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.VideoWallScreen;

        /// <summary>
        /// The screen's place on the wall's grid, relative to the grid (0 to 1).
        /// </summary>
        public System.Windows.Rect Rect { get; set; }

        public string SequenceLayouts { get; set; }

        /// <summary>
        /// The video wall the screen belongs to (in a session's status: the wall a connected screen shows).
        /// </summary>
        public int VideoWallId { get; set; }

        /// <summary>
        /// The screen's place on its wall.
        /// </summary>
        public int Index { get; set; }
    }
}

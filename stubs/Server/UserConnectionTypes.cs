// Stand-in for the video management server's UserConnectionTypes values, with the members the console uses.
// A member whose name is not plain words describes itself ([Description]), as the console's formatter reads.

using System.ComponentModel;

namespace CentralServer
{
    public enum UserConnectionTypes
    {
        [Description("Video wall")]
        VideoWall,
        Console,
    }
}

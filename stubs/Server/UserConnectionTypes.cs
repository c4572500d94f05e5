// Stand-in for the video management server's UserConnectionTypes values, with the members the console uses.

namespace CentralServer
{
    public enum UserConnectionTypes
    {
        VideoWall,
        Console,
    }
}

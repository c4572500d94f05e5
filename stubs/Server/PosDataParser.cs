// Stand-in for the video management server's PosDataParser data, with the members the console uses.

namespace CentralServer
{
    public class PosDataParser
    {
    }
}

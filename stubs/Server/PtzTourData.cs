// Stand-in for the video management server's PtzTourData data, with the members the console uses.

namespace CentralServer
{
    public class PtzTourData
    {
    }
}

// Stand-in for the video management server's AccessControlSatelConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlSatelConfig
    {
    }
}

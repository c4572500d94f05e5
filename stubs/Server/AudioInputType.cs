// Stand-in for the video management server's AudioInputType values, with the members the console uses.

namespace CentralServer
{
    public enum AudioInputType
    {
        Attached,
        Internal,
        External,
    }
}

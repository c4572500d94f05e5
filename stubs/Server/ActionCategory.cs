// Stand-in for the video management server's ActionCategory values, with the members the console uses.

namespace CentralServer
{
    public enum ActionCategory
    {
        None,
    }
}

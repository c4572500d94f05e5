// Stand-in for the video management server's indicator states; Invalid when an indicator has no state.

namespace CentralServer
{
    public enum CSIndicatorState
    {
        Invalid = -1,
    }
}

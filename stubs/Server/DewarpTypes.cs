// Stand-in for the video management server's DewarpTypes values, with the members the console uses.

namespace CentralServer
{
    public enum DewarpTypes
    {
        Panamorph,
        Disabled,
        FishEye,
        FishEye2,
    }
}

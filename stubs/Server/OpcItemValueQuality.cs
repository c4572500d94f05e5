// Stand-in for the video management server's quality of an OPC variable's value.

namespace CentralServer
{
    public enum OpcItemValueQuality
    {
        Bad,
        Uncertain,
        Good,
    }
}

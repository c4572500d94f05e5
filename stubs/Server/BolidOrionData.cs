// Stand-in for the video management server's BolidOrionData data, with the members the console uses.

namespace CentralServer
{
    public class BolidOrionData
    {
        public OrionCameraEventCodes Code { get; set; }
    }
}

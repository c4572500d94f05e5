// Stand-in for the video management server's BolidOrionData data, with the members the console uses.

namespace CentralServer
{
    public class BolidOrionData
    {
        /// <summary>
        /// The event, camera event or camera action code (OrionEventCodes, OrionCameraEventCodes, OrionCameraActionCodes).
        /// </summary>
        public int Code { get; set; }
    }
}

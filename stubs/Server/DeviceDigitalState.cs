// Stand-in for the video management server's state of one digital input or output of a device, as the device
// reports it.

namespace CentralServer
{
    public class DeviceDigitalState
    {
        public enum States
        {
            Unknown,
            Inactive,
            Active,
        }

        /// <summary>
        /// The input's or output's id.
        /// </summary>
        public int Id { get; set; }

        public States State { get; set; }
    }
}

// Stand-in for the video management server's AccessControlSatelIntegraConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlSatelIntegraConfig
    {
        public int ConnectionTimeoutInSeconds { get; set; }

        public string ControlPanelAddress { get; set; }

        public int PollIntervalInSeconds { get; set; }
    }
}

// Stand-in for the video management server's AccessControlSatelIntegraConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlSatelIntegraConfig
    {
        public uint ConnectionTimeoutInSeconds { get; set; }

        public string ControlPanelAddress { get; set; }

        public uint PollIntervalInSeconds { get; set; }
    }
}

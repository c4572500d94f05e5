// Stand-in for the video management server's AccessControlRiscoLightSysConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlRiscoLightSysConfig
    {
        public int CommandTimeoutInSeconds { get; set; }

        public string RemoteAccessCode { get; set; }

        public string RemoteId { get; set; }
    }
}

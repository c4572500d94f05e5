// Stand-in for the video management server's AccessControlGallagherConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlGallagherConfig
    {
        public string ApiKey { get; set; }

        public bool IntegrationLicense { get; set; }

        public string ActionConfigJson { get; set; }
    }
}

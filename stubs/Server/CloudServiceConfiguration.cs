// Stand-in for the video management server's CloudServiceConfiguration data, with the members the console uses.

namespace CentralServer
{
    public class CloudServiceConfiguration
    {
        public string ApiKey { get; set; }

        public string ApiSecretKey { get; set; }

        public string UserData { get; set; }
    }
}

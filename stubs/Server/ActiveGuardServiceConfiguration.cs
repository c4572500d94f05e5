// Stand-in for the video management server's ActiveGuardServiceConfiguration data, with the members the console uses.

namespace CentralServer
{
    public class ActiveGuardServiceConfiguration
    {
        public string ConfigJson { get; set; }
    }
}

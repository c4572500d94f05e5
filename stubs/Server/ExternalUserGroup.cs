// Stand-in for the video management server's ExternalUserGroup data, with the members the console uses.

namespace CentralServer
{
    public class ExternalUserGroup
    {
        public string FullName { get; set; }
    }
}

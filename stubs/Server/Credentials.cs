// Stand-in for the video management server's login credentials (as an external login provider yields them).

namespace CentralServer
{
    public class Credentials
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}

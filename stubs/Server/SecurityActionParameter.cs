// Stand-in for the video management server's SecurityActionParameter data, with the members the console uses.

namespace CentralServer
{
    public class SecurityActionParameter
    {
        public SecurityActionParameterFlags Flags { get; set; }

        public string Title { get; set; }

        public string Token { get; set; }

        public SecurityActionParameterTypes Type { get; set; }
    }
}

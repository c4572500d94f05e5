// Stand-in for the video management server's SecurityActionParameterValue data, with the members the console uses.

namespace CentralServer
{
    public class SecurityActionParameterValue
    {
        public string Token { get; set; }

        public string Value { get; set; }
    }
}

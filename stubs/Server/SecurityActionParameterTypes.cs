// Stand-in for the video management server's value kinds of a parameter of an access control system's action: plain
// text or a password (shown masked).

namespace CentralServer
{
    public enum SecurityActionParameterTypes
    {
        Text,
        Password,
    }
}

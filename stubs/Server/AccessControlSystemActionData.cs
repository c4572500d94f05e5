// Stand-in for the video management server's AccessControlSystemActionData data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlSystemActionData
    {
        public string ActionToken { get; set; }
    }
}

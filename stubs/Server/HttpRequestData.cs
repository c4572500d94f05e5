// Stand-in for the video management server's HttpRequestData (the parameters of a send-HTTP-request action), with
// the members the console uses.

namespace CentralServer
{
    public class HttpRequestData
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string Request { get; set; }
    }
}

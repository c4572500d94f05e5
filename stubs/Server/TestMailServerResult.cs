// Stand-in for the video management server's answer to a mail server test: an error code (0 when the test mail
// went out) and the server's text about it.

namespace CentralServer
{
    public class TestMailServerResult
    {
        public int Error { get; set; }

        public string ErrorText { get; set; }
    }
}

// Stand-in for the video management server's TestMailServerRequest data, with the members the console uses.

namespace CentralServer
{
    public class TestMailServerRequest
    {
        public string Body { get; set; }

        public string Email { get; set; }

        public int MailServerId { get; set; }

        public string Subject { get; set; }
    }
}

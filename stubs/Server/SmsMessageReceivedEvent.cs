// Stand-in for the video management server's SmsMessageReceivedEvent data, with the members the console uses.

namespace CentralServer
{
    public class SmsMessageReceivedEvent
    {
        public bool IsRegularExpression { get; set; }

        public string PhoneNumber { get; set; }

        public string Text { get; set; }
    }
}

// Stand-in for the video management server's SmsData data, with the members the console uses.

namespace CentralServer
{
    public class SmsData
    {
        public string PhoneNumber { get; set; }

        public string Text { get; set; }
    }
}

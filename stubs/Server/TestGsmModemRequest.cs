// Stand-in for the video management server's request to send a test SMS through a GSM modem.

namespace CentralServer
{
    public class TestGsmModemRequest
    {
        public int GsmModemId { get; set; }

        public string PhoneNumber { get; set; }

        public string SmsText { get; set; }
    }
}

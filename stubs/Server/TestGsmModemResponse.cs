// Stand-in for the video management server's answer to a test SMS: 0 or the error, and what the modem said.

namespace CentralServer
{
    public class TestGsmModemResponse
    {
        public int Error { get; set; }

        public string AdditionaInfo { get; set; }
    }
}

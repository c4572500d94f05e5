// Stand-in for the video management server's SendEventToClientData data, with the members the console uses.

namespace CentralServer
{
    public class SendEventToClientData
    {
        public int AudioId { get; set; }

        public SendEventToClientFlags Flags { get; set; }

        public string Message { get; set; }
    }
}

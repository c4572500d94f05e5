// Stand-in for the video management server's DataSourceEventData data, with the members the console uses.

namespace CentralServer
{
    public class DataSourceEventData
    {
        public string Text { get; set; }
    }
}

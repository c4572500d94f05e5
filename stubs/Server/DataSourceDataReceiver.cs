// Stand-in for the video management server's DataSourceDataReceiver data, with the members the console uses.

namespace CentralServer
{
    public class DataSourceDataReceiver
    {
    }
}

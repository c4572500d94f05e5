// Stand-in for the video management server's DataSourceProfileTypes values, with the members the console uses.

namespace CentralServer
{
    public enum DataSourceProfileTypes
    {
        None,
    }
}

// Stand-in for the video management server's values a counter report shows.

namespace CentralServer
{
    public enum ReportValueTypes
    {
        Absolute,
        Relative,
    }
}

// Stand-in for the video management server's groupings of a counter report's pie chart.

namespace CentralServer
{
    public enum ReportPieGroupTypes
    {
        Counter,
        Interval,
        Change,
        Custom,
    }
}

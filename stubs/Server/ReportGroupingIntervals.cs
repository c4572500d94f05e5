// Stand-in for the video management server's intervals a counter report groups its values by.

namespace CentralServer
{
    public enum ReportGroupingIntervals
    {
        Minute,
        Hour,
        Day,
        Week,
        Month,
        Custom,
        AccumulatedCounter,
    }
}

// Stand-in for the video management server's periods a report covers, which are also the intervals an automatic report runs at.

namespace CentralServer
{
    public enum ReportDateRanges
    {
        Day,
        Week,
        Month,
        Year,
    }
}

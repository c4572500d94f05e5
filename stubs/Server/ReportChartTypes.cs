// Stand-in for the video management server's chart kinds of a counter report.

namespace CentralServer
{
    public enum ReportChartTypes
    {
        Line,
        Bar,
        Column,
        Pie,
    }
}

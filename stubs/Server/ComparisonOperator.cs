// Stand-in for the video management server's comparisons of a query filter.

namespace CentralServer
{
    public enum ComparisonOperator
    {
        Equal,
        NotEqual,
    }
}

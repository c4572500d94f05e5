// Stand-in for the video management server's kinds of node of a query filter: a comparison, or a conjunction or disjunction of two.

namespace CentralServer
{
    public enum LogicalExpressionType
    {
        Terminal,
        And,
        Or,
    }
}

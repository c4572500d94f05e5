// Stand-in for the video management server's kinds of a variable: set by an agent (a channel's device) or read from a
// data source.

namespace CentralServer
{
    public enum VariableTypes
    {
        Agent,
        DataSource,
    }
}

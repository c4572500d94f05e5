// Stand-in for the video management server's DialogResult values, with the members the console uses.

namespace CentralServer
{
    public enum DialogResult
    {
        Abort,
        Retry,
        Ignore,
        Cancel,
        OK,
        Yes,
        None,
        No,
    }
}

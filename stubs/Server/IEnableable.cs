// Stand-in for the video management server's interface of the objects that can be switched off.

namespace CentralServer
{
    public interface IEnableable
    {
        bool IsEnabled { get; set; }
    }
}

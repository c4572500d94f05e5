// Stand-in for the video management server's StartAudioOutputData data, with the members the console uses.

namespace CentralServer
{
    public class StartAudioOutputData
    {
    }
}

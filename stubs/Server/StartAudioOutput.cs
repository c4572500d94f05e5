// Stand-in for the video management server's StartAudioOutput parameter block: the settings of a "start audio output"
// action (the sound file, how many times it loops and for how many seconds it plays).

namespace CentralServer
{
    public class StartAudioOutput
    {
        public string FilePath { get; set; }

        public uint Loops { get; set; }

        public uint SecondsToPlay { get; set; }
    }
}

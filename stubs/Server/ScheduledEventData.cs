// Stand-in for the video management server's ScheduledEventData data, with the members the console uses.

namespace CentralServer
{
    public class ScheduledEventData
    {
        public int RepeatTimeSec { get; set; }

        public string Times { get; set; }
    }
}

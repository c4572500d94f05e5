// Stand-in for the video management server's ChannelAction data: an action a channel's device offers, named by a
// text id and a title, with the members the console uses.

namespace CentralServer
{
    public class ChannelAction : TitleIdPair
    {
        [System.Flags]
        public enum ActionFlags
        {
            None = 0,
            HasParameter = 1 << 0,
        }

        public ActionFlags Flags { get; set; }

        public string Parameter { get; set; }
    }
}

// Stand-in for the video management server's ChannelAction data, with the members the console uses.

namespace CentralServer
{
    public class ChannelAction
    {
        public int ActionFlags { get; set; }

        public int Id { get; set; }

        public string Parameter { get; set; }

        public string Title { get; set; }
    }
}

// Stand-in for the video management server's SecurityAction data, with the members the console uses.

namespace CentralServer
{
    public class SecurityAction
    {
        public ResourceType Type { get; set; }

        public SecurityActionFlags Flags { get; set; }

        public string[] Params { get; set; }

        public string Title { get; set; }

        public string Token { get; set; }
    }
}

// Stand-in for the video management server's TitleIdPair data, with the members the console uses.

namespace CentralServer
{
    public class TitleIdPair
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}

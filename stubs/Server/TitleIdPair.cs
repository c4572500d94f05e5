// Stand-in for the video management server's TitleIdPair data: an item named by a text id and a title.

namespace CentralServer
{
    public class TitleIdPair
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}

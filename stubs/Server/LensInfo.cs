// Stand-in for the video management server's lens profile entry: a lens the server knows for dewarping, by id.

namespace CentralServer
{
    public class LensInfo
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}

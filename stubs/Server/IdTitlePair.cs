// Stand-in for the video management server's IdTitlePair data: an object named by its id and its title.

namespace CentralServer
{
    public class IdTitlePair
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}

// Stand-in for the video management server's CreateBookmarkData (the parameters of a create-bookmark action), with
// the members the console uses.

namespace CentralServer
{
    public class CreateBookmarkData
    {
        public bool Alert { get; set; }

        public string Description { get; set; }

        public uint RequestTimeoutSeconds { get; set; }

        public bool RequestUserDescription { get; set; }

        public Severity Severity { get; set; }

        public string Title { get; set; }
    }
}

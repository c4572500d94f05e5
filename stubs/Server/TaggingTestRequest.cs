// Stand-in for the video management server's test of its tagging: which tags a text would be tagged with.

namespace CentralServer
{
    public class TaggingTestRequest
    {
        public string Query { get; set; }

        public int MaxResults { get; set; }
    }
}

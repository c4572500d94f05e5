// Stand-in for the video management server's answer to a tagging test: the tags found.

using System.Collections.Generic;

namespace CentralServer
{
    public class TaggingTestResult
    {
        public List<Tag> Resources { get; set; } = new List<Tag>();
    }
}

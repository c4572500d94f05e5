// Stand-in for the video management server's archive statistics of one channel on a storage: the channel's source
// GUID ("D" form), title and its recorded streams.

using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    public class Channel
    {
        public string ParentId { get; set; }

        public string Title { get; set; }

        public int ServerId { get; set; }

        public List<Stream> Streams { get; set; } = new List<Stream>();
    }
}

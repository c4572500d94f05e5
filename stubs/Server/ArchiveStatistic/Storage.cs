// Stand-in for the video management server's archive statistics of one storage: the channels recorded on it.

using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    public class Storage
    {
        public int ServerId { get; set; }

        public string Path { get; set; }

        public List<Channel> Channels { get; set; } = new List<Channel>();
    }
}

// Stand-in for the video management server's archive statistics of one server: its storages, and when the server
// gathered them (server time).

using System;
using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    public class Server
    {
        public int Id { get; set; }

        public DateTime UpdateTime { get; set; }

        public List<Storage> Storages { get; set; } = new List<Storage>();
    }
}

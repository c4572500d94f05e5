// Stand-in for the video management server's DataSourceStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class DataSourceStatus
    {
        public DateTime? LastDataReceivingTime { get; set; }

        public DateTime? Time { get; set; }

        public int Id { get; set; }
    }
}

// Stand-in for the video management server's DataSourceStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class DataSourceStatus : GenericStatus
    {
        public DateTime LastDataReceivingTime { get; set; }

    }
}

// Stand-in for the video management server's AccessControlItemStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class AccessControlItemStatus
    {
        public int ItemId { get; set; }

        public DateTime? Time { get; set; }
    }
}

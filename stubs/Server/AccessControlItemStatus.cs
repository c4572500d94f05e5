// Stand-in for the video management server's AccessControlItemStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class AccessControlItemStatus
    {
        public int ItemId { get; set; }

        public DateTime Time { get; set; }

        /// <summary>
        /// The item's state, one bit per state that its descriptions name.
        /// </summary>
        public long State { get; set; }

        public bool IsBitSet(int bitIndex)
        {
            return (State & (1L << bitIndex)) != 0;
        }
    }
}

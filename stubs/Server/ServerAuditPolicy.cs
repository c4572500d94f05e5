// Stand-in for the video management server's limits of its audit policy: how many journal entries a limit may keep.

namespace CentralServer
{
    public static class ServerAuditPolicy
    {
        /// <summary>
        /// The fewest entries a limit may keep.
        /// </summary>
        public const int LimitMinRecordsToHold = 1;

        /// <summary>
        /// The most entries the server can keep.
        /// </summary>
        public const int LimitMaxRecordsToHold = 1000000;
    }
}

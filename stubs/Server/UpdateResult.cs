// Stand-in for the video management server's UpdateResult: the outcome of one UpdateRequest.

using System.Collections.Generic;

namespace CentralServer
{
    public class UpdateResult
    {
        /// <summary>
        /// 0 when the request was applied; else the error (a <see cref="ServerError"/> or <see cref="ServerErrorCode"/> value).
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// The cookie of the request entry that failed.
        /// </summary>
        public int Cookie { get; set; }

        /// <summary>
        /// The ids the server gave to new objects: temporary (negative) id -> new id.
        /// </summary>
        public Dictionary<int, int> Map { get; set; } = new Dictionary<int, int>();
    }
}

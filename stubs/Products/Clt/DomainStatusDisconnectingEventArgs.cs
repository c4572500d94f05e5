// Stand-in for the video client library's notice that a domain disconnected (or failed to connect), with its error code.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class DomainStatusDisconnectingEventArgs
    {
        /// <summary>
        /// The error code of a connection refused because no video service answers.
        /// </summary>
        public const int VideoServiceUnavailable = -1;

        public int ErrorCode { get; set; }
    }
}

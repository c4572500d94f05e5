// Stand-in for the progress of an archive request: its state, error code and the intervals read (start to end).
using System;
using System.Collections.Generic;

namespace Clt
{
    public class ManageArchiveHandlerArgs
    {
        public enum RequestState
        {
            Running,
            Stopped,
            EndOfData
        }

        public RequestState State { get; set; }
        public int ErrorCode { get; set; }
        public Dictionary<DateTime, DateTime> Intervals { get; set; }
    }
}

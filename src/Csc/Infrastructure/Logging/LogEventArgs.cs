using System;
using System.Collections.Generic;

namespace Csc.Infrastructure.Logging
{
    /// <summary>
    /// Lines added to a log.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(IList<LogLine> lines)
        {
            Lines = lines ?? new List<LogLine>();
        }

        public IList<LogLine> Lines { get; }
    }
}

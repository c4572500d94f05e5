// Stand-in for the video management server's archive statistics of one recorded stream: its span (OLE automation
// dates, server time), duration, samples, size in kilobytes, protected size and interval (days), and error.

using System;

namespace CentralServer.ArchiveStatistic
{
    public class Stream
    {
        public RecordingStreamTypes Type { get; set; }

        public double BeginTime { get; set; }

        public double EndTime { get; set; }

        public TimeSpan Duration { get; set; }

        public int SampleCount { get; set; }

        public double DataSize { get; set; }

        public double ProtectedDataSize { get; set; }

        public double ProtectedInterval { get; set; }

        public int ErrorCode { get; set; }
    }
}

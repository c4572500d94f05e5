// Stand-in for the video management server's recording state of one stream of a channel: 0 when not recording,
// the last recording error (0 for none) and its text, where it records (directory and storage, -1 for none), when it
// last recorded (OLE Automation date, server time; 0 = never) and the pre-recording time.

namespace CentralServer
{
    public class RecordingStreamStatus
    {
        public int RecordingStatus { get; set; }

        public int RecordingError { get; set; }

        public string RecordingErrorText { get; set; }

        public string RecordingDirectory { get; set; }

        public int RecordingStorageId { get; set; } = -1;

        public double LastRecordingTime { get; set; }

        public int PrerecordingTimeMs { get; set; }
    }
}

// Stand-in for the video management server's ReportResult: the outcome of a report run and the file it made.

namespace CentralServer
{
    public class ReportResult
    {
        public enum Statuses
        {
            None,
            Completed,
            Failed,
            Cancelled,
        }

        /// <summary>
        /// 0 when the report was made; else a server error code.
        /// </summary>
        public int ResultCode { get; set; }

        public Statuses Status { get; set; }

        public byte[] FileData { get; set; }

        /// <summary>
        /// The file's extension (e.g. "pdf").
        /// </summary>
        public string FileType { get; set; }
    }
}

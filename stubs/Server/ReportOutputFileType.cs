// Stand-in for the video management server's file kinds a report is written to.

namespace CentralServer
{
    public enum ReportOutputFileType
    {
        Pdf,
        Csv,
        Xlsx,
    }
}

// Stand-in for the video management server's ExportSnapshot parameter block: the settings of an "export snapshot"
// action (which stream, where to: a local path or an FTP server, and the caption and overlays drawn on the picture;
// colours are RGBA bits held in an int).

namespace CentralServer
{
    public class ExportSnapshot
    {
        public ExportSnapshotType ExportType { get; set; }

        public ExportSnapshotStreamType StreamType { get; set; }

        public string PathTemplate { get; set; }

        public string Host { get; set; }

        public ushort Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool IsPasswordSet => !string.IsNullOrEmpty(Password);

        public string OverlayText { get; set; }

        public ExportSnapshotOverlayPositionType OverlayPosition { get; set; }

        public int OverlayBackground { get; set; }

        public int OverlayForeground { get; set; }

        public int OverlayShadow { get; set; }

        public string OverlayFont { get; set; }

        public int OverlayFontSize { get; set; }

        public ExportSnapshotFlags Flags { get; set; }
    }
}

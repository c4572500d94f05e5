// Stand-in for the video management server's MailData data, with the members the console uses.

namespace CentralServer
{
    public class MailData
    {
        public string AttachmentTitle { get; set; }

        public MailAttacmentModes AttacmentMode { get; set; }

        public string Body { get; set; }

        public ExportSnapshotFlags Flags { get; set; }

        public int OverlayBackground { get; set; }

        public string OverlayFont { get; set; }

        public int OverlayFontSize { get; set; }

        public int OverlayForeground { get; set; }

        public MailAttacmentOverlayPositionType OverlayPosition { get; set; }

        public int OverlayShadow { get; set; }

        public string OverlayText { get; set; }

        public string Subject { get; set; }

        public string To { get; set; }
    }
}

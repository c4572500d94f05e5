// Stand-in for the video management server's places of the caption drawn on a snapshot attached to a mail.

namespace CentralServer
{
    public enum MailAttacmentOverlayPositionType
    {
        None,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}

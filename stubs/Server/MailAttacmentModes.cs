// Stand-in for the video management server's MailAttacmentModes values, with the members the console uses.

namespace CentralServer
{
    public enum MailAttacmentModes
    {
        Unknown,
        RepresentativeImage,
    }
}

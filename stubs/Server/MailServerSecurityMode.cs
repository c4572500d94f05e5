// Stand-in for the video management server's MailServerSecurityMode values, with the members the console uses.

namespace CentralServer
{
    public enum MailServerSecurityMode
    {
        None,
        SSL,
        TLS,
    }
}

/*
 * An immutable record of one failed check: which id failed, the message to show, and an optional
 * object the warning refers to.
 */
using Csc.Data.CyberSecurity;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public class CyberSecurityWarning
    {
        public CyberSecurityWarning(CyberSecurityId cyberSecurityId, string message, CentralServer.ICSObject source = null)
        {
            CyberSecurityId = cyberSecurityId;
            Message = message;
            RelatedObject = source;
        }
        public CyberSecurityId CyberSecurityId { get; }
        public string Message { get; }
        public CentralServer.ICSObject RelatedObject { get; }
    }
}

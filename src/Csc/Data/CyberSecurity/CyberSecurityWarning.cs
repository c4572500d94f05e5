using CentralServer;

namespace Csc.Data.CyberSecurity
{
    /// <summary>
    /// A failed check: which check, what to tell the user, and the object it is about (null when it
    /// concerns the system as a whole).
    /// </summary>
    public class CyberSecurityWarning
    {
        public CyberSecurityWarning(CyberSecurityId cyberSecurityId, string message, ICSObject relatedObject = null)
        {
            CyberSecurityId = cyberSecurityId;
            Message = message;
            RelatedObject = relatedObject;
        }

        public CyberSecurityId CyberSecurityId { get; }

        public string Message { get; }

        public ICSObject RelatedObject { get; }
    }
}

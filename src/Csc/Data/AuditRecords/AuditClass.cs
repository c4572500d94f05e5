using CentralServer.Audit;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The journal classes of the servers' own journal view: sessions, configuration property
    /// changes and analytics; each is the journal class of the same number.
    /// </summary>
    public enum AuditClass
    {
        Session = (int)EventClass.Security,
        GeAuditProperty = (int)EventClass.Configuration,
        Analytics = (int)EventClass.ServerEvents
    }
}

using CentralServer;

namespace Csc.Data.Local
{
    /// <summary>
    /// A row of a local data set: one server object, not yet saved or as read.
    /// </summary>
    public interface ICsObjectRow
    {
        ICSObject CsObject { get; }
    }
}

// Stand-ins for server-library types that the console names only by hidden names, in casts whose members show what
// they are (nothing decoded): each is the interface of the members the cast reaches, implemented by the classes the
// casts take.

namespace CentralServer
{
    /// <summary>
    /// An object's id, as the console sets it on a new Server (RecordingServerConnectionEventDetailViewModel).
    /// </summary>
    public interface __n357d8293c859df280bc600b7
    {
        int Id { get; set; }
    }

    /// <summary>
    /// The access control system a door belongs to.
    /// </summary>
    public interface __nbf8b515297c73186235a374f
    {
        int AccessControlId { get; set; }
    }

    /// <summary>
    /// The access control system a security output belongs to.
    /// </summary>
    public interface __nbc9f26b94fede729eccf848e
    {
        int AccessControlId { get; set; }
    }

    /// <summary>
    /// The access control system a security zone belongs to.
    /// </summary>
    public interface __n8da117bbf4e71ca0d92cd5fd
    {
        int AccessControlId { get; set; }
    }

    /// <summary>
    /// The access control system a security partition belongs to.
    /// </summary>
    public interface __nfb50ed7f67e6710c659a73a3
    {
        int AccessControlId { get; set; }
    }
}

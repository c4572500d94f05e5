using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// An object offered beside the server's objects that is none of them, such as "None": selectors sort the default
    /// one first and draw it without type, id or folder.
    /// </summary>
    public interface ICsObjectSurrogate : ICSObject
    {
        bool IsDefault { get; }

        bool ShowIcon { get; }
    }
}

using CentralServer;

namespace Csc.Data.Local
{
    /// <summary>
    /// A row holding an object of type <typeparamref name="T"/>.
    /// </summary>
    public interface ICsObjectRow<out T> : ICsObjectRow where T : ICSObject
    {
        new T CsObject { get; }
    }
}

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// An entry of a lookup list: the value (Key) and the text shown for it.
    /// </summary>
    public interface ILookupEntry
    {
        object Key { get; }

        string Text { get; }
    }

    public interface ILookupEntry<out T> : ILookupEntry
    {
        new T Key { get; }
    }
}

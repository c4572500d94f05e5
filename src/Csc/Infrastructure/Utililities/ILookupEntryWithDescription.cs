namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// A lookup entry with a longer description shown beside its text.
    /// </summary>
    public interface ILookupEntryWithDescription : ILookupEntry
    {
        string Description { get; }
    }
}

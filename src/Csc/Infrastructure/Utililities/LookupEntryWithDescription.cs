/*
 * A lookup entry of key and text that also carries a fixed description, exposed through
 * ILookupEntryWithDescription.
 */
namespace Csc.Infrastructure.Utililities
{
    public class LookupEntryWithDescription<T> : LookupEntry<T>, ILookupEntryWithDescription
    {
        public LookupEntryWithDescription(T key, string text, string description)
            : base(key, text)
        {
            Description = description;
        }

        public string Description { get; }
    }
}

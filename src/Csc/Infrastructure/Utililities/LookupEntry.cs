using System.Collections.Generic;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// A value with the text a lookup editor shows for it. Two entries are equal when their keys
    /// are, so an editor finds the entry of its value.
    /// </summary>
    public class LookupEntry<T> : ILookupEntry<T>
    {
        public LookupEntry(T key, string text)
        {
            Key = key;
            Text = text;
        }

        public T Key { get; }

        public string Text { get; set; }

        object ILookupEntry.Key => Key;

        public override bool Equals(object obj)
        {
            return obj is LookupEntry<T> other && EqualityComparer<T>.Default.Equals(Key, other.Key);
        }

        public override int GetHashCode()
        {
            return Key == null ? 0 : EqualityComparer<T>.Default.GetHashCode(Key);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

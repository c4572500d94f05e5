using System.Collections.Generic;
using System.Linq;

namespace Csc.Data.CyberSecurity
{
    /// <summary>
    /// The level and the checks switched on. Two settings are equal when both hold the same level
    /// and the same set of checks.
    /// </summary>
    public class CyberSecuritySettings
    {
        public CyberSecurityLevel Level { get; set; }

        public HashSet<CyberSecurityId> Items { get; set; } = new HashSet<CyberSecurityId>();

        public override bool Equals(object obj)
        {
            if (!(obj is CyberSecuritySettings other))
            {
                return false;
            }

            var items = Items ?? new HashSet<CyberSecurityId>();
            var otherItems = other.Items ?? new HashSet<CyberSecurityId>();
            return Level == other.Level && items.SetEquals(otherItems);
        }

        public override int GetHashCode()
        {
            return (Items ?? Enumerable.Empty<CyberSecurityId>()).Aggregate((int)Level, (hash, id) => hash ^ ((int)id + 1) * 397);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace Csc.Data
{
    /// <summary>
    /// Keeps a string property of objects unique over several sets (for instance titles over the server's objects and
    /// those being made): counts a value's uses and finds a free variant of a taken one.
    /// </summary>
    public class ResourceUniqueStringsManager
    {
        public UniqueStringStrategy ResourceTitleUniquenssStrategy { get; set; }

        /// <summary>
        /// How many objects of type <typeparamref name="T"/> in the sets have the value (ignoring case); an object
        /// found in several sets under one id counts once.
        /// </summary>
        public int ValueCount<T>(EntitySet[] sets, string property, string value)
        {
            var getter = typeof(T).GetProperty(property);
            var ids = new HashSet<int>();
            var count = 0;
            foreach (var set in sets.Where(x => x != null && x.ContainsKey(typeof(T))))
            {
                foreach (var item in set[typeof(T)].Values)
                {
                    if (!string.Equals(Convert.ToString(getter.GetValue(item)), value, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    var id = item is CentralServer.ICSObject csObject ? csObject.Id : 0;
                    if (id == 0 || ids.Add(id))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// The proposed value when no object of type <typeparamref name="T"/> in the sets has it, else its first
        /// variant by the strategy that none has.
        /// </summary>
        public TValue GetUniqueValue<T, TValue>(EntitySet[] sets, string property, TValue proposed, UniqueStringStrategy strategy)
        {
            var value = Convert.ToString(proposed);
            var candidate = value;
            for (var attempt = 2; ValueCount<T>(sets, property, candidate) > 0; attempt++)
            {
                candidate = strategy.GetVariant(value, attempt);
            }

            return (TValue)Convert.ChangeType(candidate, typeof(TValue));
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Sets are equal when they hold the same members (by the first set's comparer).
    /// </summary>
    public class SetComparer<T> : IEqualityComparer<ISet<T>>
    {
        public bool Equals(ISet<T> x, ISet<T> y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.SetEquals(y);
        }

        /// <summary>
        /// The member count: sets with the same members have it alike whatever their comparers.
        /// </summary>
        public int GetHashCode(ISet<T> obj)
        {
            return obj?.Count ?? 0;
        }
    }
}

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Equal only when both are the same instance, whatever the type's own Equals says.
    /// </summary>
    public sealed class ReferenceEqualityComparer<T> : IEqualityComparer<T>
        where T : class
    {
        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}

using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Server objects are equal when they are the same object: the same kind and id, whatever
    /// their content (a renamed copy is still the same object).
    /// </summary>
    public class CSObjectComparer : IEqualityComparer<ICSObject>
    {
        public static readonly CSObjectComparer Default = new CSObjectComparer();

        public bool Equals(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.ObjectType == y.ObjectType && x.Id == y.Id;
        }

        public int GetHashCode(ICSObject obj)
        {
            return obj == null ? 0 : ((int)obj.ObjectType * 397) ^ obj.Id;
        }
    }
}

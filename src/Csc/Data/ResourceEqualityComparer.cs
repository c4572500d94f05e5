using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Resources are equal when they have the same id, whichever copy of the object each is.
    /// </summary>
    public class ResourceEqualityComparer : IEqualityComparer<IResource>
    {
        public static readonly ResourceEqualityComparer Default = new ResourceEqualityComparer();

        public bool Equals(IResource x, IResource y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.Id == y.Id;
        }

        public int GetHashCode(IResource obj)
        {
            return obj?.Id ?? 0;
        }
    }
}

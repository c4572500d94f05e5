/*
 * Orders relations by parent id and then by child id, with null before any relation. Two relations
 * are equal when both ids match, so they can serve as keys in sets and dictionaries.
 */
using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Relations compare by what they join: their parent, then their child.
    /// </summary>
    public class RelationComparer : IEqualityComparer<Relation>, IComparer<Relation>
    {
        public static readonly RelationComparer Default = new RelationComparer();

        public bool Equals(Relation x, Relation y)
        {
            return Compare(x, y) == 0;
        }

        public int GetHashCode(Relation obj)
        {
            // Equal relations have equal ids and therefore equal hashes: parent 1 and child 2 give
            // 397 ^ 2 = 399.
            return obj == null ? 0 : (obj.ParentId * 397) ^ obj.ChildId;
        }

        public int Compare(Relation x, Relation y)
        {
            if (ReferenceEquals(x, y))
            {
                return 0;
            }

            if (x == null || y == null)
            {
                return x == null ? -1 : 1;
            }

            var result = x.ParentId.CompareTo(y.ParentId);
            return result != 0 ? result : x.ChildId.CompareTo(y.ChildId);
        }
    }
}

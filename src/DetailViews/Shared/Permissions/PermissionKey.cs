/*
 * Two-integer tuple key with typed equality and ordering by Item1, then by Item2.
 */
using System;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public class PermissionKey : Tuple<int, int>, IComparable<PermissionKey>, IEquatable<PermissionKey>
    {
        public PermissionKey(int item1, int item2)
            : base(item1, item2)
        {
        }

        #region Implementation of IComparable<in PermissionKey>

        public int CompareTo(PermissionKey other)
        {
            // Item1 decides unless it ties. For example, (1,5) against (1,3) ties on 1, and then 5
            // against 3 gives a positive result. A null other throws here.
            var res = Item1.CompareTo(other.Item1);
            return res != 0 ? res : Item2.CompareTo(other.Item2);
        }

        #endregion

        #region Implementation of IEquatable<PermissionKey>

        public bool Equals(PermissionKey other)
        {
            // Matches Tuple's value equality, so the inherited GetHashCode stays consistent with
            // this.
            return other != null && Item1.Equals(other.Item1) && Item2.Equals(other.Item2);
        }

        #endregion
    }
}

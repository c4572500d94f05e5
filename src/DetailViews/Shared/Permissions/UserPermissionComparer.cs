/*
 * Orders bindings by ResourceId, then RecipientId, then Permission, with null sorting before any
 * binding. It also provides matching equality and hashing. A single shared instance is reachable
 * through Default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public class UserPermissionComparer :
        IComparer<PermissionBinding>,
        IComparer,
        IEqualityComparer<PermissionBinding>
    {
        private static UserPermissionComparer _comparer;

        #region Implementation of IComparer<in PermissionBinding>

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static UserPermissionComparer Default => _comparer ?? (_comparer = new UserPermissionComparer());

        /// <inheritdoc />
        public int Compare(object x, object y)
        {
            // Objects that are not bindings become null through `as`. For example, comparing a
            // string with a binding returns -1.
            return Compare(x as PermissionBinding, y as PermissionBinding);
        }

        public int Compare(PermissionBinding x, PermissionBinding y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            var resourceComparison = x.ResourceId.CompareTo(y.ResourceId);
            if (resourceComparison != 0)
            {
                return resourceComparison;
            }

            var recipientComparison = x.RecipientId.CompareTo(y.RecipientId);
            // Permission only breaks ties when both ResourceId and RecipientId match. For example,
            // two bindings on resource 4 for recipient 2 are then ordered by their verbs.
            return recipientComparison == 0
                       ? x.Permission.CompareTo(y.Permission)
                       : recipientComparison;
        }

        #endregion

        #region Implementation of IEqualityComparer<in PermissionBinding>

        public bool Equals(PermissionBinding x, PermissionBinding y)
        {
            // Two nulls are equal; a null and a non-null are not.
            return x != null
                       ? y != null && (x.ResourceId == y.ResourceId &&
                                       x.RecipientId == y.RecipientId &&
                                       x.Permission == y.Permission)
                       : y == null;
        }
        public int GetHashCode(PermissionBinding obj)
        {
            // Hashes the same three fields that Equals compares, so equal bindings hash alike.
            return HashHelper.GetHashCode(obj.ResourceId, obj.RecipientId, obj.Permission);
        }

        #endregion
    }
}

/*
 * Indexes the entities of one read-only entity set by their foreign ids and gives resources a
 * stable default position. Each getter builds its result from the set on its first call, stores it
 * in its own field and returns the stored one after that. A LookupData therefore shows the set as
 * it was when each lookup was first used. No lookup depends on another, so the getters may be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Lookups over one state of the cache: relations by either end, permissions by recipient,
    /// folder links by resource or user, and the default order of the resources. Each lookup is built
    /// on its first use.
    /// </summary>
    public class LookupData
    {
        private readonly IReadOnlyEntitySet _set;
        /// <summary>
        /// Each of these fields stays null until its getter is first called; it is then filled once
        /// and reused.
        /// </summary>
        private ILookup<int, Relation> _relationsByChildId;
        private ILookup<int, Relation> _relationsByParentId;
        private ILookup<int, Permission> _permissionsByRecipientId;
        private ILookup<int, UserFolderRelation> _userFolderRelationsByUserId;
        private ILookup<int, ResourceFolderRelation> _resourceFolderRelationsByResourceId;
        private IReadOnlyDictionary<int, int> _defaultResourceSortOrder;

        public LookupData(IReadOnlyEntitySet set)
        {
            // A null set fails here, at construction, rather than on the first lookup.
            _set = set ?? throw new ArgumentNullException(nameof(set));
        }

        public ILookup<int, Relation> GetRelationsByChildIdLookup()
        {
            // A child id with no relations gives an empty sequence from the lookup, not an error.
            return _relationsByChildId ?? (_relationsByChildId = _set.GetReadOnlyEntityMap<Relation>().Values.ToLookup(x => x.ChildId));
        }

        public ILookup<int, Relation> GetRelationsByParentIdLookup()
        {
            return _relationsByParentId ?? (_relationsByParentId = _set.GetReadOnlyEntityMap<Relation>().Values.ToLookup(x => x.ParentId));
        }

        public ILookup<int, Permission> GetPermissionsByRecipientIdLookup()
        {
            return _permissionsByRecipientId ?? (_permissionsByRecipientId = _set.GetReadOnlyEntityMap<Permission>().Values.ToLookup(x => x.RecipientId));
        }

        public ILookup<int, UserFolderRelation> GetUserFolderRelationsByUserIdLookup()
        {
            return _userFolderRelationsByUserId ?? (_userFolderRelationsByUserId = _set.GetReadOnlyEntityMap<UserFolderRelation>().Values.ToLookup(x => x.UserOrGroupId));
        }

        public ILookup<int, ResourceFolderRelation> GetResourceFolderRelationsByResourceIdLookup()
        {
            return _resourceFolderRelationsByResourceId ?? (_resourceFolderRelationsByResourceId = _set.GetReadOnlyEntityMap<ResourceFolderRelation>().Values.ToLookup(x => x.ResourceId));
        }

        /// <summary>
        /// The position of each resource id in the default order: by title (case ignored), then by id.
        /// </summary>
        public IReadOnlyDictionary<int, int> GetDefaultResourceSortOrder()
        {
            if (_defaultResourceSortOrder == null)
            {
                var order = new Dictionary<int, int>();
                var position = 0;
                // Null titles sort as empty, so they come before any other title, and equal titles
                // are ordered by id. For example, "b"/5, null/3 and "A"/7 give 3→0, 7→1, 5→2. The
                // comparer uses the culture current at the first call.
                foreach (var resource in _set.GetReadOnlyEntityMap<Resource>().Values
                             .OrderBy(x => x.Title ?? string.Empty, StringComparer.CurrentCultureIgnoreCase)
                             .ThenBy(x => x.Id))
                {
                    order[resource.Id] = position++;
                }

                _defaultResourceSortOrder = order;
            }

            return _defaultResourceSortOrder;
        }
    }
}

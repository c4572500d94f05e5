/*
 * Permissions view model for a principal's page that lists the resources this principal holds
 * permissions on, plus permissions inherited through group and role membership. Direct bindings
 * use this principal as recipient and are keyed by ResourceId. Inherited bindings come from the
 * membership view model's selected groups. For each selected group, LoadPermissions walks up the
 * relation lookup and caches every Group or Role ancestor with its bindings in _userGroupInfos.
 * AddGroup and RemoveGroup then walk the same ancestry and add or remove those bindings in
 * InheritedPermissionsMap, tagged with the relation and the selected root group. Once loaded,
 * additions, deletions and resets of the selected groups are applied incrementally.
 */
using Csc.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public sealed class UserResourcesViewModel : PermissionsViewModel
    {
        public override bool SupportsPermissionInheritance => true;
        /// <summary>
        /// Cache of every Group or Role reached from the selected groups, keyed by id.
        /// LoadPermissions fills it, AddGroup and RemoveGroup read it, and each Load clears it.
        /// </summary>
        private readonly IDictionary<int, ResourceGroup> _userGroupInfos = new SortedDictionary<int, ResourceGroup>();
        /// <summary>
        /// Stays null when the parent offers no membership model; then no inherited permissions are
        /// computed and no change handler is attached.
        /// </summary>
        private BindingListWrapper<IResource> _groupCollection;

        public override void Initialize()
        {
            base.Initialize();
            if (ParentViewModel is IMembershipViewModelProvider provider &&
                provider.MembershipViewModel != null)
            {
                _groupCollection = new BindingListWrapper<IResource>(provider.MembershipViewModel.SelectedResources);
                _groupCollection.TargetListChanged += SelectedGroupCollectionChanged;
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            using (new UpdateManager(this, UpdateManager.UpdateMode.Blocked))
            {
                // Cleared first so groups cached for a previously loaded resource are not reused.
                _userGroupInfos.Clear();
                base.Load(resource, response);
                if (_groupCollection != null)
                {
                    // Inherited bindings are built before ResetChanges, so they count as part of
                    // the loaded baseline.
                    AddGroups(_groupCollection);
                }
                ResetChanges();
            }
        }

        /// <inheritdoc />
        protected override PermissionMap CreatePermissionMap()
        {
            // Each row is a target resource, so bindings are grouped by ResourceId.
            return new PermissionMap(x => x.ResourceId);
        }

        /// <inheritdoc />
        protected override IReadOnlyCollection<IResource> GetResources()
        {
            // The To types of these verbs decide which resource types become rows. Unlike
            // ResourcesUsersViewModel, system objects are not filtered out.
            var types = ServerModelHelpers.GetVerbs(Resource.Type, ResourceType.None).Select(x => x.To);
            var list = Globals.CurrentSession.DataReader
                .GetData<Resource>(DatabaseType.CentralServer).Values
                .Where(
                    x => types.Contains(x.Type)).ToList();
            list.SortByDictionary(
                x => x.Id,
                Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.CentralServer)
                    .GetDefaultResourceSortOrder());
            return list;
        }

        protected override PermissionBinding GetUserPermission(IResource resource, UserPermissions verb)
        {
            // This principal is the recipient and the listed resource is the target.
            return new PermissionBinding(Resource.Id, resource.Id, verb);
        }

        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource resource)
        {
            return ServerModelHelpers.GetVerbs(Resource.Type, resource.Type).ToList();
        }

        private void AddGroup(Relation relation, int rootId, ISet<Relation> relations)
        {
            // The visited set stops cycles and repeated paths in the group graph; a relation
            // already seen in this walk is skipped.
            if (!relations.Add(relation))
            {
                return;
            }

            // Only groups cached by LoadPermissions are found here, so LoadPermissions must run
            // first. The walk stops at ids that were never cached.
            if (!_userGroupInfos.TryGetValue(relation.ParentId, out var userGroupInfo))
            {
                return;
            }

            // Ancestors are handled before this group's own bindings.
            foreach (var parent in userGroupInfo.Parents)
            {
                AddGroup(parent, rootId, relations);
            }

            // Membership in the built-in administrators group adds one wildcard binding (0, 0,
            // All) instead of the group's stored bindings.
            if (relation.ParentId == SystemId.BuiltInAdministratorsGroup)
            {
                InheritedPermissionsMap.AddPermission(
                    new PermissionBinding(0, 0, UserPermissions.All),
                    relation,
                    rootId);
            }
            else
            {
                foreach (var permissionBinding in userGroupInfo.Permissions)
                {
                    InheritedPermissionsMap.AddPermission(
                        permissionBinding,
                        relation,
                        rootId);
                }
            }

            // Records that inherited permissions changed; the calling AddGroups runs UpdateState
            // afterwards.
            PendingUpdate |= UpdateOperationKind.InheritedPermissionsUpdate;
        }


        private void AddGroups(IEnumerable<IResource> groups)
        {
            var lookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.CentralServer);
            using (new UpdateManager(this))
            {
                foreach (var ownerGroup in groups)
                {
                    // Direct membership of this principal in the selected group. The group's id
                    // also serves as the root that tags every inherited binding found above it.
                    var newRelation = new Relation
                                      {
                                          ChildId = Resource.Id,
                                          ParentId = ownerGroup.Id,
                                      };
                    // Caching must precede AddGroup. For example, selecting group 7, which is a
                    // child of role 3, caches both 7 and 3 before the walk starts.
                    LoadPermissions(ownerGroup, newRelation, lookupData);
                    AddGroup(
                        newRelation,
                        ownerGroup.Id,
                        new SortedSet<Relation>(RelationComparer.Default));
                }
                UpdateState();
            }
        }


        private void ClearInheritedPermissions()
        {
            InheritedPermissionsMap.Clear();
            PendingUpdate |= UpdateOperationKind.InheritedPermissionsUpdate;
            UpdateState();
        }

        private void LoadPermissions(IResource root, Relation sourceRelation, LookupData lookupData)
        {
            var parentId = sourceRelation.ParentId;
            // Ids missing from the session cache, and resources that are neither groups nor roles,
            // contribute nothing and are not cached.
            if (!Globals.CurrentSession.DataReader.Cache.TryGetItem(parentId, out Resource resource))
            {
                return;
            }

            var type = resource.Type;

            if (type != ResourceType.Group && type != ResourceType.Role)
            {
                return;
            }

            // Relations where this group is the child, meaning its own memberships. They are
            // stored with the group and drive the upward recursion.
            IEnumerable<Relation> relations =
                lookupData.GetRelationsByChildIdLookup()?[parentId];

            // Each group's bindings are built once per Load and shared by every selected group
            // whose ancestry reaches it.
            if (!_userGroupInfos.TryGetValue(parentId, out var userGroupInfo))
            {
                var permissions = lookupData.GetPermissionsByRecipientIdLookup()?[parentId];
                var permissionBindings = new List<PermissionBinding>();
                if (permissions != null)
                {
                    foreach (var permission in permissions)
                    {
                        // Produces one binding per verb; a record that expands to two verbs yields
                        // two bindings with the same recipient and resource.
                        foreach (var userPermission in permission.GetUserPermissions())
                        {
                            permissionBindings.Add(
                                new PermissionBinding(
                                    permission.RecipientId,
                                    permission.ResourceId,
                                    userPermission));
                        }
                    }
                }

                userGroupInfo = new ResourceGroup(resource, relations, permissionBindings);
                _userGroupInfos.Add(parentId, userGroupInfo);
            }

            // _groupCollection is non-null here, because LoadPermissions is only reached through
            // AddGroups, which runs only when the collection exists.
            if (_groupCollection.Contains(root))
            {
                AddGroup(
                    sourceRelation,
                    root.Id,
                    new SortedSet<Relation>(RelationComparer.Default));
            }

            if (relations != null)
            {
                foreach (var relation in relations)
                {
                    if (relation.ChildId == parentId)
                    {
                        // Recurses into each parent so the whole ancestor chain is cached.
                        LoadPermissions(root, relation, lookupData);
                    }
                }
            }
        }

        private void RemoveGroup(Relation relation, int rootId, ISet<Relation> relations)
        {
            // Mirrors AddGroup with the same visited-set walk and administrators case, removing
            // the bindings tagged with this relation and root.
            if (!relations.Add(relation))
            {
                return;
            }

            if (!_userGroupInfos.TryGetValue(relation.ParentId, out var userGroupInfo))
            {
                return;
            }

            foreach (var parent in userGroupInfo.Parents)
            {
                RemoveGroup(parent, rootId, relations);
            }

            if (relation.ParentId == SystemId.BuiltInAdministratorsGroup)
            {
                InheritedPermissionsMap.RemovePermission(
                    new PermissionBinding(0, 0, UserPermissions.All),
                    relation,
                    rootId);
            }
            else
            {
                foreach (var permissionBinding in userGroupInfo.Permissions)
                {
                    InheritedPermissionsMap.RemovePermission(
                        permissionBinding,
                        relation,
                        rootId);
                }
            }

            PendingUpdate |= UpdateOperationKind.InheritedPermissionsUpdate;
        }

        private void RemoveGroups(IEnumerable<IResource> groups)
        {
            using (new UpdateManager(this))
            {
                foreach (var ownerGroup in groups)
                {
                    var newRelation = new Relation
                    {
                        ChildId = Resource.Id,
                        ParentId = ownerGroup.Id,
                    };
                    RemoveGroup(
                        newRelation,
                        ownerGroup.Id,
                        new SortedSet<Relation>(RelationComparer.Default));
                    // UpdateState runs after each removed group here, whereas AddGroups runs it
                    // once after all of them.
                    UpdateState();
                }
            }
        }


        private void SelectedGroupCollectionChanged(object sender, BindingListChangedEventArgs<IResource> e)
        {
            // Changes made before loading are ignored, since Load builds inherited bindings from
            // the whole collection.
            if (!IsLoaded)
            {
                return;
            }

            using (new UpdateManager(this))
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded:
                        AddGroups(new[]
                                  {
                                      e.Item
                                  });
                        break;
                    case ListChangedType.ItemDeleted:
                        RemoveGroups(new[]
                                     {
                                         e.Item
                                     });
                        break;
                    case ListChangedType.Reset:
                        // A reset drops every inherited binding and rebuilds from the full list.
                        // This relies on sender being an IReadOnlyList<IResource>, otherwise the
                        // cast throws.
                        ClearInheritedPermissions();
                        AddGroups((IReadOnlyList<IResource>) sender);
                        break;
                    default:
                        // Any other change type, such as ItemChanged or ItemMoved, throws.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}

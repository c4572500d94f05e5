/*
 * Lists the resources a user group can be given permissions on and builds a permission grid for
 * the selected resource. Setting Current filters the data set's resources by the group's verbs,
 * resets the list and picks a resource. Setting SelectedResource then rebuilds the grid items,
 * arranging verbs by their dependencies. SetIsSelected edits the data set's Permission rows
 * directly: it creates a row on the first flag and drops the row once no flags remain. It raises
 * ResourcesUpdated when the selected resource gains or loses its last flag for the group.
 * Inheritance is not supported, so the inheritance members return false or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupResourcesViewModel : CommandViewModel, IPermissionsViewModel
    {
        /// <summary>
        /// Source of both the resource list and the permission rows; SetIsSelected adds, changes
        /// and removes rows in it.
        /// </summary>
        private readonly CsObjectDataSet _dataSet;
        private IResource _current;
        private IResource _selectedResource;
        private readonly UiBindingList<PermissionGridItem> _permissionGridItems = new UiBindingList<PermissionGridItem>();
        private readonly UiBindingList<IResource> _resources = new UiBindingList<IResource>();

        public UserGroupResourcesViewModel(CsObjectDataSet dataSet)
        {
            _dataSet = dataSet;
        }

        [UsedImplicitly]
        public IResource Current
        {
            get
            {
                return _current;
            }
            set
            {
                _current = value;

                // No current group or a null verb list is treated as empty, so no resources are listed.
                var types = (_current == null ? null : ServerModelHelpers.GetVerbs(_current.Type, ResourceType.Unknown)) ?? new List<PermissionDefinition>();

                // Keeps only resources whose type is the target (To) of one of the group's verbs.
                var items = _dataSet.Resources
                   .Where(x => types.Select(t => t.To).Contains(x.CsObject.Type))
                   .Select(x => x.CsObject);

                _resources.Reset(items);

                // Prefers the first resource that has no permission row for this group yet,
                // otherwise the first one; null when the list is empty.
                var next = _resources.FirstOrDefault(x => !GetIsSelected(x)) ?? _resources.FirstOrDefault();
                // The same resource for another group still needs its grid rebuilt for that group.
                if (Equals(next, _selectedResource))
                    _selectedResource = null;
                SelectedResource = next;
            }
        }

        public IResource SelectedResource
        {
            get
            {
                return _selectedResource;
            }
            set
            {
                // Returns early when the value is unchanged, which is why Current clears the field
                // before assigning.
                if (!SetField(ref _selectedResource, value))
                    return;

                var items = new List<PermissionGridItem>();

                if (_selectedResource != null)
                {
                    // Uses _current without a null check; a non-null resource only comes from a
                    // list built for a non-null Current.
                    var verbs = ServerModelHelpers.GetVerbs(_current.Type, _selectedResource.Type).ToList();
                    var used = new HashSet<UserPermissions>();

                    int index = 0;

                    // Builds the tree in rounds. Example: A has no dependencies, B depends on A,
                    // and C depends on A and B. Round one adds A as item 1. Round two adds B as
                    // item 2 under A. Round three adds C as item 3 under A and as item 4 under B,
                    // so one verb can appear several times.
                    while (true)
                    {
                        var processed = new List<PermissionDefinition>();

                        foreach (var verb in verbs)
                        {
                            // used is only extended after the round, so a verb whose dependency is
                            // processed in the same round waits for the next round.
                            if (verb.DependsOn != null && verb.DependsOn.Any(x => !used.Contains(x)))
                            {
                                continue;
                            }

                            var userPermission = new PermissionBinding(_current.Id, _selectedResource.Id, verb.Permission);

                            if (verb.DependsOn == null || verb.DependsOn.Count == 0)
                            {
                                var parent = new PermissionGridItem(this, userPermission, ++index, null);
                                items.Add(parent);
                            }
                            else
                            {
                                foreach (var parentVerb in verb.DependsOn)
                                {
                                    // ToList takes a snapshot because items is appended to inside
                                    // this loop.
                                    foreach (var p in items.Where(x => x.PermissionBinding.Permission == parentVerb).ToList())
                                    {
                                        var parent = new PermissionGridItem(this, userPermission, ++index, p);
                                        items.Add(parent);
                                    }
                                }
                            }

                            processed.Add(verb);
                        }

                        foreach (var verb in processed)
                        {
                            verbs.Remove(verb);
                            used.Add(verb.Permission);
                        }

                        if (verbs.Count == 0)
                            break;

                        // No progress while verbs remain means a dependency cycle or a dependency
                        // on a permission not in the list.
                        if (processed.Count == 0)
                            throw new InvalidOperationException("Cannot get parent for " + verbs[0].Permission);
                    }
                }

                // List-changed notifications are held back while the list is cleared and refilled.
                using (_permissionGridItems.SuspendListChangedEvents())
                {
                    _permissionGridItems.Clear();

                    items.Sort(PermissionGridItem.Comparer);

                    foreach (var item in items)
                    {
                        _permissionGridItems.Add(item);
                    }
                }

                Update();
            }
        }

        public bool SupportsPermissionInheritance => false;

        public BindingList<IResource> Resources => _resources;

        public IEnumerable<int> GetInheritedFrom(PermissionBinding userPermission)
        {
            return null;
        }

        public bool GetIsSelected(PermissionBinding userPermission)
        {
            // SingleOrDefault throws if two rows exist for the same recipient and resource;
            // SetIsSelected keeps at most one row per pair by reusing an existing row.
            var permissions = _dataSet.Permissions.SingleOrDefault(x => x.CsObject.RecipientId == userPermission.RecipientId && x.CsObject.ResourceId == userPermission.ResourceId);

            return permissions != null && permissions.CsObject.GetAddedFlags().IsFlagSet(userPermission.Permission);
        }

        public void SetIsSelected(PermissionBinding userPermission, bool value)
        {
            // Records beforehand whether the selected resource had any row for the current group,
            // so the event below fires only on a change.
            var wasSelected = GetIsSelected(SelectedResource);
            var permissions = _dataSet.Permissions.SingleOrDefault(x => x.CsObject.RecipientId == userPermission.RecipientId && x.CsObject.ResourceId == userPermission.ResourceId);

            if (value)
            {
                if (permissions == null)
                {
                    permissions = new CsObjectRow<Permission>(new Permission
                    {
                        RecipientId = userPermission.RecipientId, 
                        ResourceId = userPermission.ResourceId
                    });
                    _dataSet.Permissions.Add(permissions);
                }
                permissions.CsObject.SetAddedFlag(userPermission.Permission);
            }
            else if (permissions != null)
            {
                permissions.CsObject.RemoveAddedFlag(userPermission.Permission);

                // Dropping a row with no flags left lets GetIsSelected(IResource), which only
                // checks that a row exists, report false again.
                if (permissions.CsObject.GetAddedFlags().Value == 0)
                {
                    _dataSet.Permissions.Remove(permissions);
                }
            }

            Update();

            if (GetIsSelected(SelectedResource) != wasSelected)
                OnResourcesUpdated();
        }

        public bool GetIsInherited(PermissionBinding userPermission)
        {
            return false;
        }

        public bool GetIsSelected(IResource resource)
        {
            // True if any row exists for this resource and the current group, whatever flags that
            // row holds.
            return _dataSet.Permissions.Any(x => x.CsObject.ResourceId == resource.Id && x.CsObject.RecipientId == _current.Id);
        }

        public bool GetIsInherited(IResource resource)
        {
            return false;
        }

        public event EventHandler ResourcesUpdated;

        public BindingList<PermissionGridItem> PermissionGridItems => _permissionGridItems;

        protected virtual void OnResourcesUpdated()
        {
            ResourcesUpdated?.Invoke(this, EventArgs.Empty);
        }
    }
}

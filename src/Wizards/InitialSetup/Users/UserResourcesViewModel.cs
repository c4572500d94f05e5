/*
 * Builds per-user permission editing for the wizard: it lists the resources whose types the server
 * allows for the current user's type, and it builds a permission grid for one chosen resource.
 * Flags are kept on a single Permission row for each user and resource pair in the shared data
 * set. SetIsSelected sets a flag, creating the row when needed, or clears a flag and removes the
 * row once no added flags remain. Setting Current refills Resources and then picks a
 * SelectedResource. Setting SelectedResource rebuilds PermissionGridItems from the verbs defined
 * between the two types, with each dependent verb placed under its parents. Inheritance is not
 * supported here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

using CentralServer;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class
        UserResourcesViewModel
        : CommandViewModel
        , IPermissionsViewModel
    {
        /// <summary>
        /// Raised by SetIsSelected when the selected resource moves between having a permission row
        /// for the user and having none.
        /// </summary>
        public event EventHandler ResourcesUpdated;
        private readonly CsObjectDataSet _dataSet;
        private IResource _current;
        private IResource _selectedResource;
        /// <summary>
        /// Grid rows for the selected resource; they are rebuilt each time SelectedResource
        /// changes.
        /// </summary>
        private readonly UiBindingList<PermissionGridItem>
            _permissionGridItems
            = new UiBindingList<PermissionGridItem>();

        private readonly
            UiBindingList<IResource>
            _resources
            = new UiBindingList<IResource>();

        public UserResourcesViewModel(CsObjectDataSet dataSet)
        {
            _dataSet = dataSet;
        }

        [UsedImplicitly]
        public IResource Current
        {
            get { return _current; }
            set
            {
                _current = value;

                // Asks for the verbs from the user's type with ResourceType.Null as the target,
                // and the To of each verb names a resource type that may be listed. When there is
                // no current user, or the call returns null, the list ends up empty.
                var types = (_current != null
                    ? ServerModelHelpers.GetVerbs(_current.Type, ResourceType.Null)
                    : Enumerable.Empty<PermissionDefinition>())
                    ?? new List<PermissionDefinition>();

                var available =
                    _dataSet.Resources.Where(
                        x =>
                            types.Select(t => t.To).Contains(x.CsObject.Type))
                        .Select(x => x.CsObject);

                using (_resources.SuspendListChangedEvents(true))
                {
                    _resources.Reset(available);
                }

                // For example, with resources A, B and C where only A already has a permission row
                // for the user, next is B. If all three have rows, next is A. If the list is
                // empty, next is null.
                var next = _resources.FirstOrDefault(x => GetIsSelected(x) == false) ?? _resources.FirstOrDefault();

                // The same resource for a new user still needs its grid rebuilt for that user.
                if (next != null && Equals(next, _selectedResource))
                {
                    // Clearing the field makes SetField see a change, so the setter does not
                    // return early.
                    _selectedResource = null;
                }

                SelectedResource = next;
            }
        }

        public IResource SelectedResource
        {
            get { return _selectedResource; }
            set
            {
                // When the value equals the stored field, the setter returns and the grid is left
                // as it is.
                if (PropertyChangedNotifier.SetField(ref _selectedResource, value) == false)
                {
                    return;
                }

                var bindings = new List<PermissionGridItem>();
                var rowNumber = 0;

                if (_selectedResource != null)
                {
                    // A current user must be set whenever a resource is selected, because its type
                    // gives the source of the verbs.
                    var types = ServerModelHelpers.GetVerbs(_current.Type, _selectedResource.Type).ToList();
                    var used = new HashSet<UserPermissions>();

                    // Places the verbs in passes. Each pass places only the verbs whose DependsOn
                    // entries are all in used. For example, take Read with no parents, Write
                    // depending on Read, and Delete depending on Write: pass 1 gives Read row 1,
                    // pass 2 gives Write row 2 under Read, and pass 3 gives Delete row 3.
                    while (true)
                    {
                        var done = new List<PermissionDefinition> ();

                        foreach (var type in types)
                        {
                            if (type.DependsOn != null && type.DependsOn.Any(x => used.Contains(x) == false))
                            {
                                continue;
                            }

                            var binding = new PermissionBinding(Current.Id, _selectedResource.Id, type.Permission);

                            if (type.DependsOn == null || type.DependsOn.Count == 0)
                            {
                                var item = new PermissionGridItem(this, binding, ++rowNumber, null);
                                bindings.Add(item);
                            }
                            else
                            {
                                foreach (var parentVerb in type.DependsOn)
                                {
                                    // A verb with several parents, or a parent that has several
                                    // rows, gets one row under each of them. ToList takes a
                                    // snapshot because bindings grows inside this loop.
                                    foreach (var parent in bindings.Where(x => x.PermissionBinding.Permission == parentVerb).ToList())
                                    {
                                        var item = new PermissionGridItem(this, binding, ++rowNumber, parent);
                                        bindings.Add(item);
                                    }
                                }
                            }

                            done.Add(type);
                        }

                        // Verbs join used only after the whole pass, so a verb whose parent was
                        // placed in the same pass waits for the next pass.
                        foreach (var verb in done)
                        {
                            types.Remove(verb);
                            used.Add(verb.Permission);
                        }

                        if (types.Count == 0)
                        {
                            break;
                        }

                        // A pass that placed nothing while verbs remain means some dependency can
                        // never be met, so the loop stops with an exception that names the first
                        // verb left.
                        if (done.Count == 0)
                        {
                            throw new InvalidOperationException("Cannot get parent for " + types[0].Permission);
                        }
                    }
                }

                using (_permissionGridItems.SuspendListChangedEvents(true))
                {
                    _permissionGridItems.Clear();
                    // Items are sorted with PermissionGridItem.Comparer, while their row numbers
                    // keep the order in which they were built.
                    bindings.Sort(PermissionGridItem.Comparer);

                    foreach (var item in bindings)
                    {
                        _permissionGridItems.Add(item);
                    }
                }

                Update();
            }
        }

        public bool SupportsPermissionInheritance
        {
            get { return false; }
        }

        public
            BindingList<IResource>
            Resources
        {
            get { return _resources; }
        }

        public IEnumerable<int> GetInheritedFrom(PermissionBinding userPermission)
        {
            return null;
        }

        public bool GetIsSelected(PermissionBinding userPermission)
        {
            // SingleOrDefault expects at most one row for each recipient and resource pair and
            // throws if it finds more than one.
            var item = _dataSet.Permissions.SingleOrDefault(
                x =>
                    x.CsObject.RecipientId == userPermission.RecipientId
                    && x.CsObject.ResourceId == userPermission.ResourceId);

            return item != null && item.CsObject.GetAddedFlags().IsFlagSet(userPermission.Permission);
        }

        public void SetIsSelected(PermissionBinding userPermission, bool value)
        {
            // Records the resource-level state before the change, so it can be compared
            // afterwards.
            var selected = GetIsSelected(SelectedResource);

            var permission = _dataSet.Permissions.SingleOrDefault(
                x =>
                    x.CsObject.RecipientId == userPermission.RecipientId
                    && x.CsObject.ResourceId == userPermission.ResourceId);

            if (value)
            {
                if (permission == null)
                {
                    permission = new CsObjectRow<Permission>(new Permission { RecipientId = userPermission.RecipientId, ResourceId = userPermission.ResourceId });
                    _dataSet.Permissions.Add(permission);
                }

                permission.CsObject.SetAddedFlag(userPermission.Permission);
            }
            else if (permission != null)
            {
                permission.CsObject.RemoveAddedFlag(userPermission.Permission);

                // A row whose added flags are all cleared is removed, so GetIsSelected for that
                // resource then returns false.
                if (permission.CsObject.GetAddedFlags().Value == 0)
                {
                    _dataSet.Permissions.Remove(permission);
                }
            }

            UpdateState();

            // For example, setting the first flag on a resource that had no row creates the row
            // and flips the state from false to true, so ResourcesUpdated is raised. Clearing the
            // last flag flips it back.
            if (selected != GetIsSelected(SelectedResource))
            {
                OnResourcesUpdated();
            }
        }

        public bool GetIsInherited(PermissionBinding userPermission)
        {
            return false;
        }

        public bool GetIsSelected(IResource resource)
        {
            // True when any permission row exists for this resource and the current user, whatever
            // flags it holds.
            return _dataSet.Permissions.Any(x => x.CsObject.ResourceId == resource.Id && x.CsObject.RecipientId == _current.Id);
        }

        public bool GetIsInherited(IResource resource)
        {
            return false;
        }

        public
            BindingList<PermissionGridItem>
            PermissionGridItems
        {
            get { return _permissionGridItems; }
        }

        /// <summary>
        /// Copies the handler into a local before calling it, so the null check and the call use
        /// the same delegate.
        /// </summary>
        protected virtual void OnResourcesUpdated()
        {
            var handler = ResourcesUpdated;
            if (handler != null)
            { handler(this, EventArgs.Empty); }
        }
    }
}

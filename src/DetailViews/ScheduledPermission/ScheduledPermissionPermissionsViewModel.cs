/*
 * Permissions page for a scheduled permission, with the recipient held in Resource and the target
 * in SelectedResource. Load reads both from the session cache and fills the original and current
 * permission maps with identical bindings. Save sets one flag per permission in the current map
 * and writes the set back to the object. The verbs offered depend on the recipient type and the
 * resource type. When the parent's details change either side, the page swaps them in and clears
 * current choices only if the offered verb set changed.
 */
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public class ScheduledPermissionPermissionsViewModel : BasePermissionsViewModel, ICSObjectPageViewModel
    {
        public override bool SupportsPermissionInheritance => false;

        private ScheduledPermissionViewModel Parent => (ScheduledPermissionViewModel)ParentViewModel;

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var scheduledPermission = (CentralServer.ScheduledPermission)resource;
            // Starting from zero means only permissions in the current map are saved, and an empty
            // map saves no flags.
            Flags<UserPermissions> flags = new Flags<UserPermissions>(0);
            foreach (var item in CurrentPermissionMap)
                foreach (var data in item.Value)
                    flags.SetFlag(data.Permission);

            scheduledPermission.SetFlags(flags);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var scheduledPermission = (CentralServer.ScheduledPermission)resource;

            Resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(scheduledPermission.RecipientId);
            SelectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(scheduledPermission.ResourceId);

            // Both maps receive the same bindings, so just after Load nothing counts as changed.
            CurrentPermissionMap.Clear();
            OriginalPermissionMap.Clear();
            foreach (var item in scheduledPermission.GetUserPermissions().Select(x => new PermissionBinding(0, 0, x)))
            {
                OriginalPermissionMap.AddPermission(item);
                CurrentPermissionMap.AddPermission(item);
            }

            RefreshPermissionGridItems();
            ResetChanges();
            UpdateState();
        }

        protected override PermissionMap CreatePermissionMap() => new PermissionMap(x => x.ResourceId);

        // The page edits the permissions of one recipient on one resource, so the selected
        // resource is the only one listed.
        protected override IReadOnlyCollection<IResource> GetResources() =>
            SelectedResource == null ? new IResource[0] : new[] { SelectedResource };

        /// <summary>
        /// A missing recipient or resource falls back to ResourceType.User for that side, so verbs
        /// are still listed before both are chosen.
        /// </summary>
        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource resource) =>
            ServerModelHelpers.GetVerbs(Resource?.Type ?? ResourceType.User, resource?.Type ?? ResourceType.User).ToList();

        /// <summary>
        /// Uses the same zero leading arguments as the bindings built in Load.
        /// </summary>
        protected override PermissionBinding GetUserPermission(IResource resource, UserPermissions verb) => new PermissionBinding(0, 0, verb);

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            // From here on, edits to the recipient or resource on the details page drive this
            // page.
            Parent.Details.PropertyChanged += Details_PropertyChanged;
        }

        private void Details_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Parent.Details.RecipientId) ||
                e.PropertyName == nameof(Parent.Details.ResourceId))
            {
                // The old set must be taken before Resource and SelectedResource are replaced,
                // since GetPermissionDefinitions reads both.
                var oldPermissions = GetPermissionDefinitions(SelectedResource).Select(x => x.Permission).ToHashSet();

                Resource = Parent.Details.Recipient;
                SelectedResource = Parent.Details.Resource;

                var newPermissions = GetPermissionDefinitions(SelectedResource).Select(x => x.Permission).ToHashSet();

                // For example, switching to a resource of the same type keeps the checked verbs,
                // while a switch that changes the verb list drops them all.
                if (!newPermissions.SetEquals(oldPermissions))
                    CurrentPermissionMap.Clear();

                RefreshPermissionGridItems();
            }
        }
    }
}

/*
 * Presents the administration permissions for one resource as a bindable list and keeps that
 * resource's UserProfile in the shared data set in step with the list. The constructor builds one
 * AdministrationPermissionViewModel per permission, once. Setting Current reuses those items: it
 * finds or creates the profile row, refills the list, reads each flag from the profile and then
 * writes the flags back. After that, an Updating event from any item writes the whole list back to
 * the current profile. The _readingPermissions flag blocks writes while flags are being loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class UserAdminPermissionViewModel : CommandViewModel, IAdministrationProfilePageViewModel
    {
        /// <summary>
        /// True only while ReadPermissions assigns IsSet values. During that time WritePermissions
        /// returns at once, so Updating events raised by those assignments can't rewrite the
        /// profile from a half-loaded list.
        /// </summary>
        private bool _readingPermissions;
        private readonly CsObjectDataSet _dataSet;
        private readonly BindingList<AdministrationPermissionViewModel> _permissions;
        private IResource _current;
        private UserProfile _profile;
        /// <summary>
        /// Holds one view model per permission, created in the constructor and kept across changes
        /// of Current. The sorted dictionary with EnumComparer fixes the order in which the items
        /// are added to the list.
        /// </summary>
        private readonly IDictionary<Enum, AdministrationPermissionViewModel> _permissionMap = new SortedDictionary<Enum, AdministrationPermissionViewModel>(EnumComparer.Default);

        public UserAdminPermissionViewModel(CsObjectDataSet dataSet)
        {
            _dataSet = dataSet;
            _permissions = new BindingList<AdministrationPermissionViewModel>();

            foreach (var permission in AdministrationProfilePageViewModel.EnumerateAllPermissions())
            {
                var permissionViewModel = new AdministrationPermissionViewModel(permission);
                // Each item stays subscribed for the life of this view model, and the handler
                // writes to whichever profile is current when the event fires.
                permissionViewModel.Updating += item_Updating;
                _permissionMap.Add(permission, permissionViewModel);
            }
        }

        [UsedImplicitly]
        public IResource Current
        {
            get { return _current; }
            set
            {
                _current = value;
                // List change notifications stay suspended for the whole block, including the
                // early return when Current is null, so bound controls don't react to each single
                // clear and add.
                using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(_permissions, true))
                {
                    if (_current == null)
                    {
                        _profile = null;
                        _permissions.Clear();
                        return;
                    }

                    // Looks up the profile by the owning resource's Id. When none exists, a
                    // profile with a fresh Id from the session generator is added to the data set,
                    // so merely selecting a resource can add a row.
                    var profileRow = _dataSet.UserProfiles.FirstOrDefault(x => x.CsObject.ResourceId == _current.Id);
                    if (profileRow == null)
                    {
                        var profile = new UserProfile
                        {
                            Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                            ResourceId = _current.Id,
                        };

                        profileRow = new CsObjectRow<UserProfile>(profile);

                        _dataSet.UserProfiles.Add(profileRow);
                    }

                    _profile = profileRow.CsObject;
                    _permissions.Clear();

                    foreach (var keyValue in _permissionMap)
                    {
                        _permissions.Add(keyValue.Value);
                    }

                    // Reading loads the stored flags first. The write that follows sets or removes
                    // every permission to match the list, so the profile agrees with the list
                    // afterwards.
                    ReadPermissions(_profile, _permissions);
                    WritePermissions(_profile, _permissions);
                }
            }
        }

        public bool SupportsPermissionInheritance => false;

        public BindingList<AdministrationPermissionViewModel> Permissions => _permissions;

        /// <summary>
        /// Writes the whole list rather than only the item that raised the event.
        /// </summary>
        private void item_Updating(object sender, EventArgs e)
        {
            WritePermissions(_profile, _permissions);
        }

        private void ReadPermissions(UserProfile profile, IList<AdministrationPermissionViewModel> list)
        {
            _readingPermissions = true;
            foreach (var permission in list)
            {
                permission.IsSet = AdministrationProfileHelpers.IsPermissionSet(profile, permission.Permission);
            }
            _readingPermissions = false;
        }

        /// <summary>
        /// Walks the full permission enumeration rather than the list. A permission with no item in
        /// the list is removed from the profile, and each listed one is set or removed according to
        /// its IsSet.
        /// </summary>
        private void WritePermissions(UserProfile userProfile, IList<AdministrationPermissionViewModel> list)
        {
            if (_readingPermissions)
                return;

            foreach (var permission in AdministrationProfilePageViewModel.EnumerateAllPermissions())
            {
                var listItem = list.FirstOrDefault(x => Equals(x.Permission, permission));
                if (listItem == null)
                {
                    AdministrationProfileHelpers.RemovePermission(userProfile, permission);
                }
                else
                {
                    if (!listItem.IsSet)
                    {
                        AdministrationProfileHelpers.RemovePermission(userProfile, permission);
                    }
                    else
                    {
                        AdministrationProfileHelpers.SetPermission(userProfile, permission);
                    }
                }
            }
        }
    }
}

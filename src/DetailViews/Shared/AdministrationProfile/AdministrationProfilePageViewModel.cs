/*
 * Backs a page that edits the administration permissions of a resource, with one entry per
 * permission that is read from and written to a UserProfile, and it also shows permissions
 * inherited through group membership. Initialize hooks the parent's selected-groups list, and Load
 * reads the profile and then walks the groups already selected. Later group changes go through
 * AddGroups or RemoveGroups, which update _inheritedPermissions and set a pending flag. The
 * Updating handler then pushes that state into every permission entry in one pass. Initialize has
 * to run before Load, or no inherited permissions are gathered.
 */
using Csc.Data;
using CentralServer;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Garvanex.Shell.Views.TableViews;
using Csc.Infrastructure.Utililities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
    public class AdministrationProfilePageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel,
        IAdministrationProfilePageViewModel
    {
        /// <summary>
        /// Deferred work is kept as bits in _pendingUpdate, so repeated group changes produce one
        /// refresh that the Updating handler performs and clears.
        /// </summary>
        [Flags]
        private enum UpdateOperationKind
        {
            None = 0,
            InheritedPermissionsUpdate = 1,
        }

        /// <summary>
        /// Builds the entries once, in the order EnumerateAllPermissions yields them;
        /// ReadPermissions later finds each entry with Single, so there must be exactly one entry
        /// per permission it enumerates.
        /// </summary>
        public AdministrationProfilePageViewModel()
        {
            Permissions = new BindingList<AdministrationPermissionViewModel>();
            foreach (var permission in EnumerateAllPermissions())
            {
                var item = new AdministrationPermissionViewModel(permission);
                item.Updating += item_Updating;
                Permissions.Add(item);
            }
            // Lets the base class ask GetIsChanged whether the page holds unsaved edits.
            RegisterGetIsChangedDelegate(GetIsChanged);

            Updating += AdministrationProfilePageViewModel_Updating;
        }

        /// <summary>
        /// Records which group relation and root group grant each permission, so a permission that
        /// reaches the resource by several paths survives when only one path is removed.
        /// </summary>
        private readonly InheritedPermissions _inheritedPermissions = new InheritedPermissions();

        #region Overrides of PageViewModel

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.UserProfile);
        }

        /// <summary>
        /// Inheritance tracking is set up only when the parent supplies a membership view model;
        /// otherwise _groupCollection stays null and group changes are never observed.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            var provider = ParentViewModel as IMembershipViewModelProvider;
            if (provider == null || provider.MembershipViewModel == null)
                return;
            _groupCollection = new BindingListWrapper<IResource>(provider.MembershipViewModel.SelectedResources);
            _groupCollection.TargetListChanged += SelectedGroupCollectionChanged;
        }

        #endregion

        /// <summary>
        /// Caches each visited group by id, holding its parent relations and permissions, so
        /// LoadPermissions reads every group from the data cache once.
        /// </summary>
        private readonly IDictionary<int, UserGroupInfo> _userGroupInfos =
            new SortedDictionary<int, UserGroupInfo>();

        private UpdateOperationKind _pendingUpdate;

        private UserProfile _profile;
        private ICSObject _resource;
        private BindingListWrapper<IResource> _groupCollection;

        #region IAdministrationProfilePageViewModel Members

        public BindingList<AdministrationPermissionViewModel> Permissions { get; }

        public bool SupportsPermissionInheritance => true;

        /// <summary>
        /// Permissions are read with list-change events suspended, so bound views do not refresh
        /// once per entry. ResetChanges then takes the loaded state as the clean baseline before
        /// inherited groups are added.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (ICSObject) resource.Clone();
            _profile = Helpers.GetOrCreateUserProfile(resource, response, ParentViewModel);
            using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Permissions))
            {
                ReadPermissions(_profile, Permissions);
            }
            ResetChanges();
            UpdateState();

            if (_groupCollection != null)
                AddGroups(_groupCollection);
        }

        /// <summary>
        /// Single throws unless the parent holds exactly one UserProfile. The update object is
        /// added only if the request does not already carry this profile instance.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            UserProfile profile = (UserProfile) ParentViewModel.Objects.Single(x => x.ObjectType == CSObjectTypes.UserProfile);
            if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == profile) == null)
                request.UpdateRequestObjects.Add(profile.ToUpdateRequestObject());

            WritePermissions(profile, Permissions);
        }

        #endregion

        #region Administration profiles

        /// <summary>
        /// Yields the session's admin permissions and then the global user permissions, skipping
        /// negative enum values. The feature check runs on every enumeration, so
        /// AvenidaAdvancedDevices is left out whenever access is denied at that moment.
        /// </summary>
        public static IEnumerable<Enum> EnumerateAllPermissions()
        {
            foreach (AdminPermissions value in Globals.CurrentSession.AllAdminPermissions)
            {
                if ((int)value >= 0)
                    yield return value;
            }
            foreach (GlobalUserPermissions value in Enum.GetValues(typeof(GlobalUserPermissions)).Cast<GlobalUserPermissions>())
            {
                if ((int)value < 0)
                    continue;

                if (value == GlobalUserPermissions.AvenidaAdvancedDevices &&
                    !new FeatureRestriction(Feature.AvenidaVisualizationOption).CheckAccess())
                {
                    continue;
                }
                yield return value;
            }
        }

        /// <summary>
        /// A new profile always counts as changed; otherwise the page is changed when any entry's
        /// IsSet differs from what the stored profile grants.
        /// </summary>
        private bool GetIsChanged()
        {
            return _profile.IsNew() || Permissions.Any(userPermissionViewModel =>
                {
                    var isSet = AdministrationProfileHelpers.IsPermissionSet(_profile, userPermissionViewModel.Permission);
                    return isSet != userPermissionViewModel.IsSet;
                });
        }

        private void ReadPermissions(UserProfile profile, IList<AdministrationPermissionViewModel> list)
        {
            foreach (var permission in EnumerateAllPermissions())
            {
                var model = list.Single(x => Equals(x.Permission, permission));
                model.IsSet = AdministrationProfileHelpers.IsPermissionSet(profile, permission);
            }

            // For the built-in admin user and the administrators group, admin-type permissions are
            // locked read-only, while global user permissions stay editable.
            if (_resource.Id == BuiltInResources.AdminUserId ||
                _resource.Id == BuiltInResources.AdminstratorsGroupId)
            {
                foreach (AdministrationPermissionViewModel permission in Permissions)
                {
                    if (permission.Permission.GetType() == typeof (AdminPermissions))
                        permission.IsEditable = false;
                }                
            }            
        }

        /// <summary>
        /// Each enumerated permission is either set or removed, so the profile ends up mirroring
        /// the entries exactly; a permission with no entry is treated as unset.
        /// </summary>
        private void WritePermissions(UserProfile userProfile, IList<AdministrationPermissionViewModel> list)
        {
            foreach (Enum permission in EnumerateAllPermissions())
            {
                AdministrationPermissionViewModel model = list.FirstOrDefault(x => Equals(x.Permission, permission));
                if (model == null)
                {
                    AdministrationProfileHelpers.RemovePermission(userProfile, permission);
                }
                else if (!model.IsSet)
                {
                    AdministrationProfileHelpers.RemovePermission(userProfile, permission);
                }
                else
                {
                    AdministrationProfileHelpers.SetPermission(userProfile, permission);
                }
            }
        }

        #endregion

        #region Permissions inheritance

        private void item_Updating(object sender, EventArgs e)
        {
            UpdateState();
        }


        /// <summary>
        /// Lookup data is fetched once and shared by the recursive LoadPermissions calls. Each
        /// relation runs from this resource as child to the selected group as parent.
        /// </summary>
        private void AddGroups(IEnumerable<IResource> groups)
        {
            using (new UpdateManager(this))
            {
                LookupData lookupData = Globals.CurrentSession.DataReader.GetLookupData();

                foreach (IResource group in groups)
                {
                    var sourceRelation = new Relation()
                        {
                            ChildId = _resource.Id,
                            ParentId = group.Id,
                        };
                    LoadPermissions(group, sourceRelation, lookupData);
                    AddGroup(sourceRelation, group.Id);
                    UpdateState();
                }
            }
        }

        private void RemoveGroups(IEnumerable<IResource> groups)
        {
            using (new UpdateManager(this))
            {
                foreach (IResource group in groups)
                {
                    var sourceRelation = new Relation()
                   {
                       ChildId = _resource.Id,
                       ParentId = group.Id,
                   };
                    RemoveGroup(sourceRelation, group.Id);
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Walks up the group hierarchy, handling parent relations before this group's own
        /// permissions. The relations set is shared across one walk, so a cycle or a diamond visits
        /// each relation only once. Groups missing from _userGroupInfos add nothing. Example: the
        /// resource is in group A, and A sits in group B, which grants P. Here P is recorded
        /// against relation A→B with root A.
        /// </summary>
        private void AddGroup(Relation relation, int rootId, ISet<Relation> relations = null)
        {
            if (relations == null)
                relations = new SortedSet<Relation>(RelationComparer.Default);

            if (!relations.Add(relation))
                return;

            UserGroupInfo userGroupInfo;
            if (_userGroupInfos.TryGetValue(relation.ParentId, out userGroupInfo))
            {
                foreach (Relation parentRelation in userGroupInfo.Parents)
                {
                    AddGroup(parentRelation, rootId, relations);
                }

                foreach (Enum permission in userGroupInfo.Permissions)
                {
                    _inheritedPermissions.AddObject(permission, relation, rootId);
                }
                _pendingUpdate |= UpdateOperationKind.InheritedPermissionsUpdate;
            }

            UpdateState();
        }

        /// <summary>
        /// Mirrors AddGroup and must receive the same root id, so it removes exactly the records
        /// that AddGroup made for that selected group.
        /// </summary>
        private void RemoveGroup(Relation relation, int rootId, ISet<Relation> relations = null)
        {
            if (relations == null)
                relations = new SortedSet<Relation>(RelationComparer.Default);

            if (!relations.Add(relation))
                return;

            UserGroupInfo userGroupInfo;
            if (_userGroupInfos.TryGetValue(relation.ParentId, out userGroupInfo))
            {
                foreach (Relation parentRelation in userGroupInfo.Parents)
                {
                    RemoveGroup(parentRelation, rootId, relations);
                }

                foreach (Enum permission in userGroupInfo.Permissions)
                {
                    _inheritedPermissions.RemoveObject(permission, relation, rootId);
                }
                _pendingUpdate |= UpdateOperationKind.InheritedPermissionsUpdate;
            }

            UpdateState();
        }

        /// <summary>
        /// Stops at groups already cached and at ids that are not cached user or community groups.
        /// The child-id lookup gives this group's relations to its parents. Settings stay null when
        /// no profile is cached for the group.
        /// </summary>
        private void LoadPermissions(IResource root, Relation sourceRelation, LookupData lookupData)
        {
            UserGroupInfo userGroupInfo;

            if (_userGroupInfos.TryGetValue(sourceRelation.ParentId, out userGroupInfo))
            {
                return;
            }

            int id = sourceRelation.ParentId;

            Resource resource;
            if (!Globals.CurrentSession.DataReader.Cache.TryGetItem(id, out resource))
                return;
            if (resource.Type != ResourceType.UserGroup &&
                resource.Type != ResourceType.CommunityGroup)
                return;
            System.Collections.Generic.IEnumerable<Relation> relations = lookupData.GetRelationsByChildIdLookup()?[id];
            UserProfile settings;
            Globals.CurrentSession.DataReader.Cache.TryGetItem(id, out settings);
            if (!_userGroupInfos.TryGetValue(sourceRelation.ParentId, out userGroupInfo))
            {
                userGroupInfo = new UserGroupInfo(resource, relations, settings);
                _userGroupInfos.Add(sourceRelation.ParentId, userGroupInfo);
            }

            if (_groupCollection.Contains(root))

                AddGroup(sourceRelation, root.Id);
            // Recurses into each parent group, so the whole ancestry is cached before AddGroup
            // walks it.
            if (relations != null)
            {                
                foreach (Relation relation in relations)
                {
                    if (relation.ChildId != sourceRelation.ParentId)
                        continue;

                    LoadPermissions(root, relation, lookupData);
                }
            }
        }

        /// <summary>
        /// After the records are emptied, the pending flag makes the next update clear the
        /// inherited state from every entry.
        /// </summary>
        private void ClearInheritedPermissions()
        {
            _inheritedPermissions.Clear();
            _pendingUpdate |= UpdateOperationKind.InheritedPermissionsUpdate;
            UpdateState();
        }

        /// <summary>
        /// Events that arrive before Load are ignored, because _resource is not yet set. A reset
        /// rebuilds everything from the whole list, and any other change type throws.
        /// </summary>
        private void SelectedGroupCollectionChanged(object sender, BindingListChangedEventArgs<IResource> e)
        {
            if (!IsLoaded)
                return;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    AddGroups(new[] { e.Item });
                    break;
                case ListChangedType.ItemDeleted:
                    RemoveGroups(new[] { e.Item });
                    break;
                case ListChangedType.Reset:
                    ClearInheritedPermissions();
                    AddGroups((IReadOnlyList<IResource>)sender);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The flag is cleared before the entries are refreshed. ResetBindings then tells bound
        /// controls to re-read the entire list once.
        /// </summary>
        private void AdministrationProfilePageViewModel_Updating(object sender, EventArgs e)
        {
            if (_pendingUpdate.HasFlag(UpdateOperationKind.InheritedPermissionsUpdate))
            {
                _pendingUpdate &= ~UpdateOperationKind.InheritedPermissionsUpdate;
                foreach (AdministrationPermissionViewModel permission in Permissions)
                {
                    permission.Update(_inheritedPermissions);
                }
                Permissions.ResetBindings();
            }
        }

        #endregion
    }
}

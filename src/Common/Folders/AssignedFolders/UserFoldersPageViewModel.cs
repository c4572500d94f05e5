/*
 * Tracks which folders a user or group is directly assigned to and which it inherits through group
 * membership, and turns edits into update requests. Load fills the original and current folder id
 * sets from the UserFolderRelation objects in the response, rows toggle the current set through
 * SetIsSelected, and Save turns the difference into delete and add requests. Inherited folders
 * come from walking group relations upward from each selected membership group, and
 * _inheritedFolders records them by folder id. The walks only raise a pending flag, and the
 * Updating handler turns that flag into one grid rebinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using CentralServer;
using UpdateRequest = Garvanex.Shell.Views.DetailViews.UpdateRequest;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    /// <summary>
    /// Answers, for each folder id, whether it is selected, whether it is inherited and from which
    /// root groups; UpdateFolders hands this instance to every row.
    /// </summary>
    public class UserFoldersPageViewModel: GarvanexPageViewModel, ICSObjectPageViewModel, IInheritedSelector
    {
        #region Members

        /// <summary>
        /// Wraps the membership page's selected groups; it stays null when the parent supplies no
        /// membership view model, and then no inherited folders are computed.
        /// </summary>
        private BindingListWrapper<IResource> _groupCollection;

        /// <summary>
        /// Bits raised by the group walks and cleared by OnUpdating, so a long walk costs a single
        /// grid rebinding.
        /// </summary>
        private UpdateOperationKind _pendingUpdate;

        /// <summary>
        /// Clone of the loaded object; its Id is the child end of every walk's first relation and
        /// the owner of every relation saved.
        /// </summary>
        private ICSObject _resource;

        private readonly InheritedFolders _inheritedFolders = new InheritedFolders();

        private HashSet<int> _currentFolderIdSet = new HashSet<int>();

        private HashSet<int> _originalFolderIdSet = new HashSet<int>();

        /// <summary>
        /// Loaded relations keyed by FolderId, so that Save can delete the exact objects whose
        /// folders were deselected.
        /// </summary>
        private Dictionary<int, UserFolderRelation> _userFolderRelations;

        /// <summary>
        /// Relations already walked by LoadPermissions for the current root group.
        /// </summary>
        private readonly HashSet<Relation> _loadPermissionsVisited = new HashSet<Relation>(RelationComparer.Default);

        #endregion

        #region Properties

        public UserFolderTreeGridViewModel FoldersTable { get; } = new UserFolderTreeGridViewModel();

        #endregion

        #region Constructors

        /// <summary>
        /// Rows are built once from the cache here; later loads change only selection and
        /// inheritance, never the rows.
        /// </summary>
        public UserFoldersPageViewModel()
        {
            RegisterGetIsChangedDelegate(GetIsChanged);
            Updating += OnUpdating;
            UpdateFolders();
        }

        #endregion

        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (ICSObject)resource.Clone();
            // A null response gives an empty map. ToDictionary throws if two relations share a
            // FolderId.
            _userFolderRelations = response?.GetCsObjects<UserFolderRelation>().ToDictionary(x => x.FolderId) ?? new Dictionary<int, UserFolderRelation>();

            _originalFolderIdSet = new HashSet<int>(_userFolderRelations.Values.Select(x => x.FolderId));
            // A copy, not the same set, so that edits leave the original intact for GetIsChanged
            // and Save.
            _currentFolderIdSet = new HashSet<int>(_originalFolderIdSet);
            
            ResetChanges();
            UpdateState();

            // Groups already selected before this load get their inherited folders worked out
            // again against the new resource.
            if (_groupCollection != null)
            {
                AddGroups(_groupCollection);
            }
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // When the page was never shown, there are no edits to save; only a new resource gets
            // one relation to the system folder.
            if (!PageViewModelInfo.IsVisible)
            {
                if (resource.IsNew())
                {
                    //Make this user able to see everything.
                    var relation = new UserFolderRelation
                    {
                        Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                        DatabaseType = resource.DatabaseType,
                        FolderId = BuiltInResources.SystemFolderId,
                        UserOrGroupId = _resource.Id,
                    };
                    request.UpdateRequestObjects.Add(relation.ToUpdateRequestObject());
                }
                return;
            }

            // Deletions are looked up in _userFolderRelations below, so they must come from the
            // original set, while additions get new relations with fresh ids.
            CollectionHelpers.Compare(_originalFolderIdSet.ToList(), _currentFolderIdSet.ToList(), out var relationsAdd, out var relationsDelete);

            foreach (int id in relationsDelete)
            {
                UserFolderRelation relation = _userFolderRelations[id];
                request.UpdateRequestObjects.Add(relation.ToDeleteRequestObject());
            }
            
            foreach (int id in relationsAdd)
            {
                UserFolderRelation relation = new UserFolderRelation
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    DatabaseType = resource.DatabaseType,
                    FolderId = id,
                    UserOrGroupId = _resource.Id,
                };
                request.UpdateRequestObjects.Add(relation.ToUpdateRequestObject());
            }
        }

        /// <summary>
        /// This is an iterator, so GetRelations runs only when the result is enumerated. Distinct
        /// lists a root group once even when several paths reach the folder.
        /// </summary>
        public IEnumerable<int> GetInheritedFrom(int id)
        {
            var relations = _inheritedFolders.GetRelations(id);
            if (relations == null)
            {
                yield break;
            }

            var rootIds = relations.Values.SelectMany(x => x.Values).SelectMany(x => x);
            foreach (var rootId in rootIds.Distinct())
            {
                yield return rootId;
            }
        }

        public bool GetIsInherited(int id)
        {
            return _inheritedFolders.ContainsKey(id);
        }

        public bool GetIsSelected(int id)
        {
            return _currentFolderIdSet.Contains(id);
        }

        public void SetIsSelected(int id, bool value)
        {
            // HashSet Add and Remove return false when nothing changes. Selecting an id that is
            // already selected therefore raises no Update.
            bool changed = value ? _currentFolderIdSet.Add(id) : _currentFolderIdSet.Remove(id);

            if (changed)
            {
                Update();
            }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.UserFolderRelation);
        }

        public override void Initialize()
        {
            base.Initialize();

            // The base initialisation runs first so that ParentViewModel is in place; without a
            // membership provider, _groupCollection stays null and nothing is subscribed.
            if (ParentViewModel is IMembershipViewModelProvider provider && provider.MembershipViewModel != null)
            {
                _groupCollection = new BindingListWrapper<IResource>(provider.MembershipViewModel.SelectedResources);
                _groupCollection.TargetListChanged += SelectedGroupCollectionChanged;
            }
        }

        /// <summary>
        /// Depth-first walk up the parents of relation.ParentId, with the lookup keyed by child id;
        /// relations guards against cycles. The parents are walked before this group's own folders
        /// are recorded. Example: user 10 in group 20, and group 20 in group 30, starting from
        /// relation 10→20 with root 20. The walk recurses into 20→30 and records group 30's folders
        /// against relation 20→30 with root 20, then records group 20's folders against 10→20.
        /// </summary>
        private void AddGroup(Relation relation, int rootId, ISet<Relation> relations, LookupData lookupData)
        {
            if (!relations.Add(relation))
            {
                return; //Cycle
            }

            var relationsById = lookupData.GetRelationsByChildIdLookup();
            var groupRelations = relationsById?[relation.ParentId];
            if (groupRelations != null)
            {
                foreach (var x in groupRelations)
                {
                    AddGroup(x, rootId, relations, lookupData);
                }
            }

            var userFolderRelationsById = lookupData.GetUserFolderRelationsByUserIdLookup();
            var folderRelations = userFolderRelationsById?[relation.ParentId];
            if (folderRelations != null)
            {
                foreach (var x in folderRelations)
                {
                    _inheritedFolders.AddObject(x.FolderId, relation, rootId);
                }
            }

            // Only the flag is raised here; OnUpdating performs the grid reset.
            _pendingUpdate |= UpdateOperationKind.InheritedUpdate;
            UpdateState();
        }

        private void AddGroups(IEnumerable<IResource> groups)
        {
            // The UpdateManager is disposed once every group has been walked.
            using (_ = new UpdateManager(this))
            {
                LookupData lookupData = Globals.CurrentSession.DataReader.GetLookupData();
                foreach (IResource group in groups)
                {
                    var relation = new Relation
                    {
                        ChildId = _resource.Id,
                        ParentId = group.Id
                    };

                    // Cycle tracking for LoadPermissions starts fresh for each root group, so a
                    // relation seen under one group is still walked under the next.
                    _loadPermissionsVisited.Clear();
                    LoadPermissions(group, relation, lookupData);
                    AddGroup(relation, group.Id, new HashSet<Relation>(RelationComparer.Default), lookupData);

                    UpdateState();
                }
            }
        }

        private void ClearInheritedPermissions()
        {
            _inheritedFolders.Clear();
            _pendingUpdate |= UpdateOperationKind.InheritedUpdate;
            UpdateState();
        }

        private bool GetIsChanged()
        {
            return !_currentFolderIdSet.SetEquals(_originalFolderIdSet);
        }

        private void LoadPermissions(IResource root, Relation sourceRelation, LookupData lookupData)
        {
            // Walks only ids that the cache holds as a user or a group; any other id ends this
            // branch. This method is reached only from AddGroups, whose callers run only when
            // _groupCollection is set.
            int id = sourceRelation.ParentId;
            if (!Globals.CurrentSession.DataReader.Cache.TryGetItem(id, out Resource user))
            {
                return;
            }

            if (user.Type != ResourceType.User && user.Type != ResourceType.Group)
            {
                return;
            }

            if (!_loadPermissionsVisited.Add(sourceRelation))
            {
                return; //Cycle
            }
            
            var relationsById = lookupData.GetRelationsByChildIdLookup();
            // Relations of this group
            var sourceRelations = relationsById?[id];

            // While the root is still among the selected groups, the folders reachable above this
            // relation are credited to it.
            if (_groupCollection.Contains(root))
            {
                AddGroup(sourceRelation, root.Id, new HashSet<Relation>(RelationComparer.Default), lookupData);
            }

            if (sourceRelations == null)
            {
                return;
            }

            foreach (var x in sourceRelations)
            {
                if (x.ChildId != sourceRelation.ParentId)
                {
                    continue;
                }

                // Each relation recorded for this parent as a child is followed, each with the
                // same root.
                LoadPermissions(root, x, lookupData); //Recurse one level deeper.
            }
        }

        private void OnUpdating(object sender, EventArgs e)
        {
            // The flag is cleared before the reset, so a later walk raises it again for the next
            // Updating.
            if (_pendingUpdate.HasFlag(UpdateOperationKind.InheritedUpdate))
            {
                _pendingUpdate &= ~UpdateOperationKind.InheritedUpdate;
                FoldersTable.Items.ResetBindings();
            }
        }

        /// <summary>
        /// This mirrors AddGroup, removing the entries that the same walk with the same root added.
        /// When the caller passes null, a sorted set is used instead.
        /// </summary>
        private void RemoveGroup(Relation relation, int rootId, ISet<Relation> relations, LookupData lookupData)
        {
            if (relations == null)
            {
                relations = new SortedSet<Relation>(RelationComparer.Default);
            }

            if (!relations.Add(relation))
            {
                return; //Cycle
            }

            var relationsById = lookupData.GetRelationsByChildIdLookup();
            var groupRelations = relationsById?[relation.ParentId];
            if (groupRelations != null)
            {
                foreach (var x in groupRelations)
                {
                    RemoveGroup(x, rootId, relations, lookupData);
                }
            }

            var userFolderRelationsById = lookupData.GetUserFolderRelationsByUserIdLookup();
            var folderRelations = userFolderRelationsById?[relation.ParentId];
            if (folderRelations != null)
            {
                foreach (var x in folderRelations)
                {
                    _inheritedFolders.RemoveObject(x.FolderId, relation, rootId);
                }
            }
            
            _pendingUpdate |= UpdateOperationKind.InheritedUpdate;
            UpdateState();
        }

        private void RemoveGroups(IEnumerable<IResource> groups)
        {
            LookupData lookupData = Globals.CurrentSession.DataReader.GetLookupData();
            using (_ = new UpdateManager(this))
            {
                foreach (IResource group in groups)
                {
                    var relation = new Relation
                    {
                        ChildId = _resource.Id,
                        ParentId = group.Id
                    };

                    RemoveGroup(relation, group.Id, new HashSet<Relation>(RelationComparer.Default), lookupData);

                    UpdateState();
                }
            }
        }

        private void SelectedGroupCollectionChanged(object sender, BindingListChangedEventArgs<IResource> e)
        {
            // Changes that arrive before the page is loaded are ignored; Load then reads the whole
            // collection.
            if (!IsLoaded)
            {
                return;
            }

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    {
                        AddGroups(new[] { e.Item });
                        break;
                    }
                case ListChangedType.ItemDeleted:
                    {
                        RemoveGroups(new[] { e.Item });
                        break;
                    }
                // On a reset, the whole list changes at once, so all inherited entries are dropped
                // and every group in the sender is walked again.
                case ListChangedType.Reset:
                    {
                        ClearInheritedPermissions();
                        AddGroups((IReadOnlyList<IResource>)sender);
                        break;
                    }
                default:
                    // Any other change type, such as ItemChanged or ItemMoved, throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void UpdateFolders()
        {
            // List-changed events are held back while the rows are added.
            using (FoldersTable.Items.SuspendListChangedEvents(true))
            {
                List<Folder> folders = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<Folder>().Values.ToList();
                IReadOnlyDictionary<int, int> sortOrderLookup = Globals.CurrentSession.DataReader.GetLookupData().GetDefaultResourceSortOrder();
                // Folders are ordered by their id's entry in the default resource sort order.
                folders.SortByDictionary(x => x.Id, sortOrderLookup);

                foreach (Folder folder in folders)
                {
                    var item = new UserFolderTreeGridItem(this, folder);
                    FoldersTable.Items.Add(item);
                }
            }
        }

        #endregion

        #region Nested types
        /// <summary>
        /// A flags enum, so later kinds can be combined with InheritedUpdate in _pendingUpdate.
        /// </summary>
        [Flags]
        private enum UpdateOperationKind
        {
            None = 0,

            InheritedUpdate = 1 << 0,
        }
        #endregion
    }
}

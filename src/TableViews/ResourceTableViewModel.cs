using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// Base view model for tables of resources: loads the objects of the table's types from the
    /// session, sorts the rows by title, narrows them to the context's parent resource, works out
    /// which rows are roots (in no group) and filters the rows by folder when the folder filter is
    /// available.
    /// </summary>
    public abstract class ResourceTableViewModel<T> : BaseCsObjectTableViewModel<T>, IFolderFilter
        where T : class, IResourceTableItem
    {
        /// <summary>
        /// The data id under which the server sends the rights of the session on the servers,
        /// requested beside the object types (next to the server data id 9998).
        /// </summary>
        protected const CSObjectTypes ServerRights = (CSObjectTypes)9999;

        private readonly List<ResourceType> _rootGroupTypes = new List<ResourceType>();
        private HashSet<int> _folderIds;
        private ILookup<int, ResourceFolderRelation> _folderLinks;
        private HashSet<int> _roots;

        protected ResourceTableViewModel(bool isFolderFilterAvailable = true)
        {
            IsFolderFilterAvailable = isFolderFilterAvailable;
        }

        /// <summary>
        /// Whether the table offers the folder filter (and the folder actions built on it).
        /// </summary>
        public bool IsFolderFilterAvailable { get; }

        /// <summary>
        /// True while the rows are narrowed to some folders.
        /// </summary>
        protected bool IsFilteringFolders => _folderIds != null;

        /// <summary>
        /// A null array turns folder filtering off; an empty one hides every row.
        /// </summary>
        void IFolderFilter.SetFolders(int[] folderIds, bool shouldRefresh)
        {
            _folderIds = folderIds == null ? null : new HashSet<int>(folderIds);
            _folderLinks = _folderIds == null ? null : ReadFolderLinks();
            if (shouldRefresh) RefreshFilters();
        }

        public override void ConfigureServices()
        {
            base.ConfigureServices();

            if (IsFolderFilterAvailable)
            {
                ServiceProvider.RegisterService(typeof(IFolderFilter), this);
            }
        }

        /// <summary>
        /// Loads the rows of the whole table, or of the context's parent resource when the table is
        /// opened for one; unsorted rows are sorted, then the roots are worked out.
        /// </summary>
        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            IResource parent = Context?.Parent;
            GetDataResponse response = parent != null
                ? await GetResourceData(parent, options, cancellationToken)
                : await GetResourceData(options, cancellationToken);

            if (response?.Data == null)
            {
                return new GetDataResponse(null);
            }

            if (!response.IsSorted)
            {
                List<T> data = response.Data;
                Sort(ref data);
                response.Data = data;
                response.IsSorted = true;
            }

            _roots = await GetRoots(response.Data, cancellationToken);
            if (_folderIds != null)
            {
                IReadOnlyEntitySet links = await Globals.CurrentSession.DataReader.GetDataAsync(new[] { CSObjectTypes.ResourceFolderRelation }, cancellationToken);
                _folderLinks = new LookupData(links).GetResourceFolderRelationsByResourceIdLookup();
            }

            return response;
        }

        /// <summary>
        /// The rows of the whole table; null when the server gave no answer.
        /// </summary>
        protected abstract Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken);

        /// <summary>
        /// The rows shown when the table is opened for one resource: those of the whole table that
        /// are its members (the children of its relations), and the resource itself when it is no
        /// group (a row navigated to on its own page).
        /// </summary>
        protected virtual async Task<GetDataResponse> GetResourceData(IResource resource, GetDataOptions options, CancellationToken cancellationToken)
        {
            GetDataResponse all = await GetResourceData(options, cancellationToken);
            if (all?.Data == null)
            {
                return all;
            }

            IReadOnlyEntitySet relations = await GetServerDataAsync(new[] { CSObjectTypes.Relation }, cancellationToken);
            if (relations == null)
            {
                return new GetDataResponse(null);
            }

            var memberIds = new HashSet<int>(new LookupData(relations).GetRelationsByParentIdLookup()[resource.Id].Select(x => x.ChildId));
            if (!Garvanex.Shell.Data.ServerModelHelpers.GetIsGroup(resource.Type))
            {
                memberIds.Add(resource.Id);
            }

            return new GetDataResponse(all.Data.Where(x => memberIds.Contains(x.Id)).ToList())
            {
                IsSorted = all.IsSorted,
                HasChanges = all.HasChanges
            };
        }

        /// <summary>
        /// Reads the objects of the types from the server (with the relations when the table has a
        /// root filter); null when the read failed.
        /// </summary>
        protected async Task<IReadOnlyEntitySet> GetServerDataAsync(IEnumerable<CSObjectTypes> objectTypes, CancellationToken cancellationToken)
        {
            var types = objectTypes.ToList();
            if (_rootGroupTypes.Count > 0)
            {
                types.Add(CSObjectTypes.Relation);
            }

            try
            {
                return await Globals.CurrentSession.DataReader.GetDataAsync(types.Distinct(), cancellationToken);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sorts the rows by title (case ignored), then by id.
        /// </summary>
        protected void Sort(ref List<T> data)
        {
            data = data.OrderBy(x => x.Title ?? string.Empty, StringComparer.CurrentCultureIgnoreCase)
                       .ThenBy(x => x.Id)
                       .ToList();
        }

        /// <summary>
        /// The ids of the rows that are in no group of the root filter's group types (as far as the
        /// session knows the groups); null when the table has no root filter.
        /// </summary>
        protected virtual Task<HashSet<int>> GetRoots(List<T> data, CancellationToken cancellationToken)
        {
            if (_rootGroupTypes.Count == 0)
            {
                return Task.FromResult<HashSet<int>>(null);
            }

            IReadOnlyEntitySet cache = Globals.CurrentSession.DataReader.Cache;
            ILookup<int, Relation> parents = new LookupData(cache).GetRelationsByChildIdLookup();
            IReadOnlyEntityMap<Resource> resources = cache.Resource;
            var groupTypes = new HashSet<ResourceType>(_rootGroupTypes);

            var roots = new HashSet<int>();
            foreach (T item in data)
            {
                bool isInGroup = parents[item.Id].Any(x => resources.TryGetValue(x.ParentId, out Resource parent) && groupTypes.Contains(parent.Type));
                if (!isInGroup)
                {
                    roots.Add(item.Id);
                }
            }

            return Task.FromResult(roots);
        }

        protected bool GetIsRoot(T item)
        {
            return _roots != null && _roots.Contains(item.Id);
        }

        /// <summary>
        /// Adds the filter of the rows that are in no group of the given group types.
        /// </summary>
        protected void AddRootObjectsFilter(params ResourceType[] groupTypes)
        {
            _rootGroupTypes.AddRange(groupTypes);
            Filters.Add(new TableFilter<T>
            {
                GetIsVisible = GetIsRoot,
                ComposeText = count => string.Format(Resources.FilterOrganizedFormat, count)
            });
        }

        /// <summary>
        /// Adds the action that assigns the selected resources of the member type to groups.
        /// </summary>
        protected void AddAssignGroupAction(ResourceType memberType)
        {
            Actions.Add(new UserAction(() => ExecuteAssignGroupCommand(memberType), () => CanExecuteAssignGroupCommand(memberType))
            {
                Text = Resources.ResourceTableViewModel_Actions_AssignGroup,
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.RequiresSingleSelection | BindingOptions.RequiresMultipleSelection,
                Group = "Group"
            });
        }

        /// <summary>
        /// Adds the action that removes the selected resources from the group the table is opened
        /// for.
        /// </summary>
        protected void AddRemoveFromGroupAction()
        {
            Actions.Add(new UserAction(ExecuteRemoveFromGroupCommand, CanExecuteRemoveFromGroupCommand)
            {
                Text = Resources.ResourceTableViewModel_Actions_RemoveFromGroup,
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.RequiresSingleSelection | BindingOptions.RequiresMultipleSelection,
                Group = "Group"
            });
        }

        protected override bool GetItemVisible(T item)
        {
            if (_folderIds == null)
            {
                return true;
            }

            if (_folderIds.Contains(item.Resource.FolderId))
            {
                return true;
            }

            // A resource linked to a folder is shown there too.
            return _folderLinks != null && _folderLinks[item.Id].Any(x => _folderIds.Contains(x.FolderId));
        }

        private static ILookup<int, ResourceFolderRelation> ReadFolderLinks()
        {
            return Globals.CurrentSession?.DataReader.GetLookupData().GetResourceFolderRelationsByResourceIdLookup();
        }

        private bool CanExecuteAssignGroupCommand(ResourceType memberType)
        {
            IList<T> selected = GetSelectedItems();
            return selected.Count > 0 && selected.All(x => x.Resource.Type == memberType);
        }

        private async void ExecuteAssignGroupCommand(ResourceType memberType)
        {
            IList<IResource> resources = GetSelectedItems().Select(x => x.Resource).ToList();
            if (Utils.AssignGroup(memberType.ToCSObjectTypes(), resources))
            {
                await RefreshAsync();
            }
        }

        private bool CanExecuteRemoveFromGroupCommand()
        {
            return Context?.ParentGroup != null && SelectedCount > 0;
        }

        private async void ExecuteRemoveFromGroupCommand()
        {
            IResource group = Context.ParentGroup;
            IList<IResource> members = GetSelectedItems().Select(x => x.Resource).ToList();
            if (Utils.RemoveFromGroup(group, members))
            {
                await RefreshAsync();
            }
        }

        /// <summary>
        /// The rows built from one server answer, kept so that an unchanged answer reuses them.
        /// </summary>
        protected class ItemsSnapshot
        {
            private readonly IReadOnlyEntitySet _response;

            public ItemsSnapshot(IReadOnlyEntitySet response, List<T> items)
            {
                _response = response;
                Items = items;
            }

            public List<T> Items { get; }

            /// <summary>
            /// True when the answer holds the same types with the very same objects as the one the
            /// rows were built from.
            /// </summary>
            public bool Match(IReadOnlyEntitySet response)
            {
                if (response == null)
                {
                    return false;
                }

                if (ReferenceEquals(response, _response))
                {
                    return true;
                }

                if (response.Count != _response.Count)
                {
                    return false;
                }

                foreach (KeyValuePair<Type, IReadOnlyEntityMap> pair in response)
                {
                    IReadOnlyEntityMap old = _response.GetValueOrDefault(pair.Key);
                    if (old == null || old.Count != pair.Value.Count)
                    {
                        return false;
                    }

                    foreach (object item in pair.Value.Values)
                    {
                        if (!(item is ICSObject csObject) || !old.TryGetItem(csObject.Id, out object oldItem) || !ReferenceEquals(oldItem, item))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }
    }
}

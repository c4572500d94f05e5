/*
 * Supplies the rows and commands for the layouts table. GetResourceData fetches layouts, layout
 * groups, user accounts and alert settings, wraps every group and layout as a LayoutsTableItem,
 * sorts the list and keeps it in a snapshot. A later fetch that matches the snapshot returns the
 * cached items flagged as sorted and unchanged. The constructor registers per-type count filters,
 * a root-objects filter and the create-group, edit, assign, remove and delete actions. It leaves
 * the table disabled unless the layout-access feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    [Id("{B05AB406-941C-45BF-8B4D-E94E10985F01}")]
    public class LayoutsTableViewModel : ConfigurationResourceTableViewModel<LayoutsTableItem>
    {
        /// <summary>
        /// Most recent built list and the entity set it came from; cleared when a fetch returns
        /// null, replaced after each rebuild.
        /// </summary>
        private ItemsSnapshot _lastResult;

        public LayoutsTableViewModel()
            : base(true, true)
        {
            // Each filter matches one ItemType, and its label is formatted with the count of
            // matching rows, e.g. "3" groups.
            Filters.Add(new TableFilter<LayoutsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.LayoutGroup,
                ComposeText = count => string.Format(Resources.LayoutsTableViewModel_Filters_LayoutGroup_Format, count)
            });
            Filters.Add(new TableFilter<LayoutsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.Layout,
                ComposeText = count => string.Format(Resources.LayoutsTableViewModel_Filters_Layout_Format, count)
            });

            AddRootObjectsFilter(ResourceType.LayoutGroup);
            // Only group creation is offered here; this action has no IsDefault flag.
            Actions.Add(new UserAction(ExecuteCreateGroupCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.LayoutGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.LayoutGroup) }
            });

            AddDefaultEditAction();
            AddAssignGroupAction(ResourceType.Layout);
            AddRemoveFromGroupAction();
            AddDefaultDeleteAction();

            // Computed once in the constructor; a feature added to Globals later is not picked up
            // by this instance.
            IsEnabled = Globals.Features.Contains(Feature.LayoutAccess);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.Layout,
                CSObjectTypes.LayoutGroup,
                CSObjectTypes.UserAccount,
                CSObjectTypes.AlertSetting
            }, cancellationToken);

            // The field is read once into a local, so the null check and the Match call below see
            // the same snapshot.
            var lastResult = _lastResult;

            if (entitySet == null)
            {
                // A failed or empty fetch also discards the cache, so the next successful fetch
                // always rebuilds.
                _lastResult = null;
                return null;
            }

            // On a match the earlier list is reused as is; HasChanges = false tells the caller
            // nothing needs to be redrawn.
            if (lastResult != null && lastResult.Match(entitySet))
                return new GetDataResponse(lastResult.Items) { IsSorted = true, HasChanges = false };
            
            var layouts = entitySet.GetReadOnlyEntityMap<Layout>();
            var layoutGroups = entitySet.GetReadOnlyEntityMap<LayoutGroup>();

            var groups = new List<LayoutsTableItem>();
            // Groups are added before layouts, but Sort below sets the final order.
            groups.AddRange(layoutGroups.Select(x => new LayoutsTableItem(layoutGroup: x.Value)));
            groups.AddRange(layouts.Select(x => new LayoutsTableItem(layout: x.Value)));

            Sort(ref groups);

            // The new snapshot pairs the fetched entity set with the sorted list, which is the
            // pair a later Match call is checked against.
            _lastResult = new ItemsSnapshot(entitySet, groups);
            
            // IsSorted = true marks the list as already ordered by Sort.
            return new GetDataResponse(groups) { IsSorted = true };
        }

        private void ExecuteCreateGroupCommand()
        {
            // The new group is placed under the current context's parent group; the outcome is
            // passed to ProcessResult.
            var result = Utils.CreateResource<LayoutGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }
    }
}

/*
 * Supplies the rows and commands for the video walls table. GetResourceData fetches video walls,
 * video wall groups, user accounts and alert settings, and wraps each wall and group as a
 * VideoWallsTableItem. The list is returned in insertion order, with no sorting flag and no
 * snapshot cache. The constructor registers per-type count filters, a root-objects filter, create
 * actions for walls (the default) and groups, and delete, assign, remove and edit actions. It
 * leaves the table disabled unless the video-wall-integration feature is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls
{
    [Id("{27DC5F2C-F4FC-4154-82A3-2778DA597F35}")]
    public class VideoWallsTableViewModel : ConfigurationResourceTableViewModel<VideoWallsTableItem>
    {
        public VideoWallsTableViewModel()
            : base(true, true)
        {
            // Each filter counts one item type, and the count is formatted into its label.
            Filters.Add(new TableFilter<VideoWallsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.VideoWallGroup,
                ComposeText = count => string.Format(Resources.VideoWallsTableViewModel_Filters_VideoWallGroup_Format, count)
            });
            Filters.Add(new TableFilter<VideoWallsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.VideoWall,
                ComposeText = count => string.Format(Resources.VideoWallsTableViewModel_Filters_VideoWall_Format, count)
            });
            // Root objects are judged relative to VideoWallGroup.
            AddRootObjectsFilter(ResourceType.VideoWallGroup);

            // Wall creation is marked as the default action; it is limited to the VideoWall object
            // type.
            Actions.Add(new UserAction(ExecuteCreateVideoWallCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.VideoWall).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.VideoWall) }
            });
            // Group creation carries no IsDefault flag.
            Actions.Add(new UserAction(ExecuteCreateGroupCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.VideoWallGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.VideoWallGroup) }
            });

            AddDefaultDeleteAction();
            // Only VideoWall rows can be assigned to a group.
            AddAssignGroupAction(ResourceType.VideoWall);
            AddRemoveFromGroupAction();
            AddDefaultEditAction();

            // Read once at construction.
            IsEnabled = Globals.Features.Contains(Feature.VideoWallIntegration);
        }

        protected void ExecuteCreateGroupCommand()
        {
            // The new group goes under the current context's parent group; ProcessResult receives
            // the outcome.
            var result = Utils.CreateResource<VideoWallGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected void ExecuteCreateVideoWallCommand()
        {
            // Creates a wall in the same parent-group context as group creation.
            var result = Utils.CreateResource<VideoWall>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
                {
                    CSObjectTypes.VideoWall,
                    CSObjectTypes.VideoWallGroup,
                    CSObjectTypes.UserAccount,
                    CSObjectTypes.AlertSetting
                },
                cancellationToken);

            // A null entity set is returned as a null response, and no rows are built.
            if (entitySet == null)
                return null;

            var videoWalls = entitySet.GetReadOnlyEntityMap<VideoWall>();
            var videoWallGroups = entitySet.GetReadOnlyEntityMap<VideoWallGroup>();

            var groups = new List<VideoWallsTableItem>();
            // The same constructor call serves walls and groups; overload resolution picks the
            // matching VideoWallsTableItem constructor from the map's value type.
            groups.AddRange(videoWalls.Select(x => new VideoWallsTableItem(x.Value)));
            groups.AddRange(videoWallGroups.Select(x => new VideoWallsTableItem(x.Value)));

            // Walls come before groups in insertion order; no ordering or IsSorted flag is applied
            // here.
            return new GetDataResponse(groups);
        }
    }
}

/*
 * Supplies rows for the data channels table and defines its actions. Each fetch loads channels,
 * groups, servers and config versions from the server and turns every channel and group into a
 * row. The last response is cached together with the sorted rows built from it; when the next
 * response matches, those rows are returned with HasChanges false instead of being rebuilt. The
 * two create commands open a creation dialog under the current parent group and hand the dialog
 * result to ProcessResult. The view is enabled only when the VideoIntelligence feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataChannels
{
    [Id("{C7292C27-C2CC-4F55-A91F-133D8447D550}")]
    public class DataChannelsTableViewModel : ConfigurationResourceTableViewModel<DataChannelsTableItem>
    {
        /// <summary>
        /// Holds the last server response and the rows built from it. It is set to null whenever a
        /// fetch returns null, so the next successful fetch always rebuilds the rows.
        /// </summary>
        private ItemsSnapshot _lastResult;

        public DataChannelsTableViewModel()
            : base(true, true)
        {
            // There is one filter per row type. ComposeText inserts the count of matching rows
            // into a format string to build the filter label.
            Filters.Add(new TableFilter<DataChannelsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.DataChannelGroup,
                ComposeText = count => string.Format(Properties.Resources.DataChannelsTableViewModel_Filters_DataChannelGroup_Format, count)
            });

            Filters.Add(new TableFilter<DataChannelsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.DataChannel,
                ComposeText = count => string.Format(Properties.Resources.DataChannelsTableViewModel_Filters_DataChannel_Format, count)
            });

            AddRootObjectsFilter(ResourceType.DataChannelGroup);
            // Creating a channel is the default action. Each create action is limited by the
            // restriction for its own object type.
            Actions.Add(new UserAction(ExecuteCreateDataChannelCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataChannel).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.DataChannel) }
            });
            Actions.Add(new UserAction(ExecuteCreateGroupCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataChannelGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.DataChannelGroup) }
            });

            AddDefaultDeleteAction();
            AddAssignGroupAction(ResourceType.DataChannel);
            AddRemoveFromGroupAction();
            AddDefaultEditAction();
            // The view stays disabled unless VideoIntelligence is among the global features.
            IsEnabled = Globals.Features.Contains(Feature.VideoIntelligence);
        }

        public void ExecuteCreateDataChannelCommand()
        {
            // The new channel goes under the parent group of the current context.
            CsObjectViewDialogResult result = Common.Utils.CreateResource<DataChannel>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });
            ProcessResult(result);
        }

        protected void ExecuteCreateGroupCommand()
        {
            CsObjectViewDialogResult result = Common.Utils.CreateResource<DataChannelGroup>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });
            ProcessResult(result);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Servers and config versions are requested even though no rows are built from them;
            // they are still part of the response that goes into the snapshot.
            IReadOnlyEntitySet response = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.DataChannel,
                CSObjectTypes.DataChannelGroup,
                CSObjectTypes.CscServer,
                CSObjectTypes.ConfigVersion,
            }, cancellationToken);
            // The field is copied to a local before the null branch can clear it. The comparison
            // below then works on that copy.
            ItemsSnapshot lastResult = _lastResult;
            if (response == null)
            {
                _lastResult = null;
                return null;
            }

            // If the new response matches the snapshot, the cached rows, which are already sorted,
            // are reused and the response is flagged as unchanged.
            if (lastResult != null && lastResult.Match(response))
            {
                return new GetDataResponse(lastResult.Items)
                {
                    IsSorted = true,
                    HasChanges = false,
                };
            }

            IReadOnlyEntityMap<DataChannel> dataChannelMap = response.GetReadOnlyEntityMap<DataChannel>();
            IReadOnlyEntityMap<DataChannelGroup> groups = response.GetReadOnlyEntityMap<DataChannelGroup>();

            var result = new List<DataChannelsTableItem>();
            // Channels are added before groups. Sort then sets the final order, which is why
            // IsSorted is reported as true.
            result.AddRange(dataChannelMap.Select(x => new DataChannelsTableItem(x.Value)));
            result.AddRange(groups.Select(x => new DataChannelsTableItem(x.Value)));

            Sort(ref result);
            // The sorted list is stored with this response so the next fetch can compare against
            // it.
            _lastResult = new ItemsSnapshot(response, result);
            return new GetDataResponse(result)
            {
                IsSorted = true
            };
        }
    }
}

/*
 * Supplies the global-events table's commands and rows. It registers a default Create command with
 * the base edit and delete commands, and Create makes a new GlobalEvent in the current parent
 * group. GlobalEvents loaded from the server become GlobalEventsTableItem rows sorted by item type
 * and title.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Resources;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
    [Id("{D290F158-809A-4155-8668-6873F04C87BF}")]
    public class GlobalEventsTableViewModel : EventsActionsTableViewModel<GlobalEventsTableItem>
    {
        public GlobalEventsTableViewModel() : base(true)
        {
            // Create is the default command. It is restricted to the GlobalEvent object type and
            // captioned from that type's server object info.
            Actions.Add(
              new UserAction(ExecuteCreateGlobalEventCommand)
              {
                  Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.GlobalEvent).NewItemCommandTitle,
                  ActionType = UserActionType.Create,
                  IsDefault = true,
                  Restrictions = { new ObjectTypesRestriction(CSObjectTypes.GlobalEvent) }
              });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        public void ExecuteCreateGlobalEventCommand()
        {
            // No CopyFrom is set, so the new global event takes nothing from the selected row. The
            // detail result goes to ProcessResult.
            var detailResult = Common.Utils.CreateResource<GlobalEvent>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(detailResult);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {

            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
            {
              CSObjectTypes.GlobalEvent,
              CSObjectTypes.Unknown
            }, cancellationToken);

            // When no entity set comes back, a null response is returned rather than an empty
            // list.
            if (entitySet == null)
                return null;

            var globalEvents = entitySet.GetReadOnlyEntityMap<GlobalEvent>();

            var items = new List<GlobalEventsTableItem>();

            items.AddRange(globalEvents.Select(x => new GlobalEventsTableItem(x.Value)));

            // Rows order by ItemType, then by Title among rows of equal type.
            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
    }
}

/*
 * Supplies the Events table's commands and rows. It registers a default Create command plus the
 * base edit and delete commands. Create makes a new Event in the current parent group, passing the
 * selected row as CopyFrom. Events loaded from the server become EventsTableItem rows sorted by
 * item type and title.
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
using System.Threading;
using System.Threading.Tasks;
using System.Linq;


namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{

    [Id("{CE0EC5B9-B100-4D9E-B31B-43BB03C0B629}")]
    public class EventsTableViewModel : EventsActionsTableViewModel<EventsTableItem>
    {

        public EventsTableViewModel() : base(true)
        {

            // The default Create command is restricted to the Event object type and is captioned
            // from that type's server object info.
            Actions.Add(
              new UserAction(ExecuteCreateEventCommand)
              {
                  Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Event).NewItemCommandTitle,
                  ActionType = UserActionType.Create,
                  IsDefault = true,
                  Restrictions = { new ObjectTypesRestriction(CSObjectTypes.Event) }
              });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }


        public void ExecuteCreateEventCommand()
        {

            // The selected row's resource goes in as CopyFrom, or null when nothing is selected.
            // The new Event is placed in the context's parent group, and the detail result is
            // passed to ProcessResult.
            var resource = Current != null ? Current.Resource : null;
            var detailResult = Common.Utils.CreateResource<Event>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup,
                CopyFrom = resource
            });

            ProcessResult(detailResult);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {

            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
      {
              CSObjectTypes.Event,
              CSObjectTypes.Unknown                
            }, cancellationToken);

            // A null entity set gives a null response, not an empty list.
            if (entitySet == null)
                return null;
            var events = entitySet.GetReadOnlyEntityMap<Event>();


            var items = new List<EventsTableItem>();

            items.AddRange(events.Select(x => new EventsTableItem(x.Value)));

            // Sorting is by ItemType, then Title. OrderBy is stable, so rows equal on both keys
            // keep the map's order.
            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
    }
}

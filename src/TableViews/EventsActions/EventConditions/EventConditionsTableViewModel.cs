/*
 * Supplies the event-conditions table's commands and rows. It registers a default Create command
 * beside the base edit and delete commands, and Create makes a new EventCondition in the current
 * parent group. Data loading fetches EventConditions from the server and turns them into sorted
 * EventConditionsTableItem rows.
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
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    [Id("{0CEAB673-4D3B-4B80-BDED-E02E893B49A6}")]
    public class EventConditionsTableViewModel : EventsActionsTableViewModel<EventConditionsTableItem>
    {

        public EventConditionsTableViewModel() : base(true)
        {
            // Create is the default command and is limited to the EventCondition object type. Its
            // caption is taken from that type's server object info.
            Actions.Add(
              new UserAction(ExecuteCreateConditionCommand)
              {
                  Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.EventCondition).NewItemCommandTitle,
                  ActionType = UserActionType.Create,
                  IsDefault = true,
                  Restrictions = { new ObjectTypesRestriction(CSObjectTypes.EventCondition) }
              });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        public void ExecuteCreateConditionCommand()
        {
            // Unlike Actions and Events, no CopyFrom is set, so the selected row does not feed the
            // new condition. The detail result goes to ProcessResult.
            var detailResult = Common.Utils.CreateResource<EventCondition>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(detailResult);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {

            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
      {
              CSObjectTypes.EventCondition,
              CSObjectTypes.Unknown                
            }, cancellationToken);

            // A null entity set yields a null response instead of an empty row list.
            if (entitySet == null)
                return null;

            var eventcondtions = entitySet.GetReadOnlyEntityMap<EventCondition>();
            entitySet.GetReadOnlyEntityMap<Resource>();

            var items = new List<EventConditionsTableItem>();

            items.AddRange(eventcondtions.Select(x => new EventConditionsTableItem(x.Value)));

            // Rows sort by ItemType, then by Title within equal types. For two conditions of one
            // type titled "Pump B" and "Pump A", "Pump A" comes first.
            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
        
    }

     

}

/*
 * Supplies the rows and actions of the event schedules table. The constructor registers a create
 * action plus the default edit and delete actions. GetResourceData fetches schedules from the
 * server and turns each one into a row, sorted by item type and then by title. The create action
 * opens a creation dialog within the current context's parent group and passes the dialog outcome
 * to ProcessResult.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Infrastructure.Annotations;
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using ObjectType = CentralServer.CSObjectTypes;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
    [Id("{4221D5C2-C265-428E-B8A1-439272297FD2}")]
    public class EventSchedulesTableViewModel : EventsActionsTableViewModel<EventSchedulesTableItem>
    {
        public EventSchedulesTableViewModel() : base()
        {

            // Create is the default action, and it is limited by an ObjectTypesRestriction on
            // EventSchedule and ClientEventSchedule.
            Actions.Add(new UserAction(ExecuteCreateEventScheduleCommand)
            {
                Text = ObjectType.EventSchedule.GetCsObjectInfo().NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(ObjectType.EventSchedule, ObjectType.ClientEventSchedule)
                }
            });
            AddDefaultEditAction();

            AddDefaultDeleteAction();
        }


        public void ExecuteCreateEventScheduleCommand()
        {
            CsObjectViewDialogResult result =
                Common.Utils.CreateResource<EventSchedule>(new ResourceContext
                {
                    ParentGroup = Context.ParentGroup
                });
            ProcessResult(result);
        }

        protected override async Task<BaseTableViewModel<EventSchedulesTableItem>.GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // ServerConfigChunk is requested alongside EventSchedule, but only the schedules are
            // read from the returned set. A null response makes the method return null rather than
            // an empty response.
            IReadOnlyEntitySet response = await GetServerDataAsync(new List<ObjectType>
            {
                ObjectType.EventSchedule,
                ObjectType.ServerConfigChunk
            }, cancellationToken);
            if (response == null)
                return null;

            IReadOnlyEntityMap<EventSchedule> schedules = response.GetReadOnlyEntityMap<EventSchedule>();

            var result = new List<EventSchedulesTableItem>();
            result.AddRange(schedules.Select(x => new EventSchedulesTableItem(x.Value)));

            return new GetDataResponse(result.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
    }
}

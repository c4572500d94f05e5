/*
 * Supplies the Actions table's commands and rows. The constructor registers a default Create
 * command plus the base edit and delete commands. Create opens a new Action in the current parent
 * group, passing the selected row as CopyFrom. GetResourceData loads Actions from the server and
 * wraps each one as an ActionsTableItem.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    [Id("{7440A123-B24D-4CED-8BCC-5E7EC23FD4C1}")]
    public class ActionsTableViewModel : EventsActionsTableViewModel<ActionsTableItem>
    {

        public ActionsTableViewModel() : base(true)
        {

            // The Create command is the default action and is restricted to the Action object
            // type. Its caption comes from that type's server object info.
            Actions.Add(
              new UserAction(ExecuteCreateActionCommand)
              {
                  Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Action).NewItemCommandTitle,
                  ActionType = UserActionType.Create,
                  IsDefault = true,
                  Restrictions = { new ObjectTypesRestriction(CSObjectTypes.Action) }
              });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        public void ExecuteCreateActionCommand()
        {

            // With a row selected, its resource is passed as CopyFrom; with no selection, CopyFrom
            // is null. The new item goes into the context's parent group, and the detail result is
            // handed to ProcessResult.
            var resource = Current != null ? Current.Resource : null;
            var detailResult = Common.Utils.CreateResource<CentralServer.Action>(new ResourceContext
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
              CSObjectTypes.Action,
              CSObjectTypes.Unknown                
            }, cancellationToken);

            // A null entity set returns a null response rather than an empty list.
            if (entitySet == null)
                return null;
            var actions = entitySet.GetReadOnlyEntityMap<CentralServer.Action>();

            var items = new List<ActionsTableItem>();


            // Rows follow the entity map's enumeration order. No sort by ItemType and Title is
            // applied here, unlike the sibling table models.
            items.AddRange(actions.Select(x => new ActionsTableItem(x.Value)));

            return new GetDataResponse(items);

        }


    }
}

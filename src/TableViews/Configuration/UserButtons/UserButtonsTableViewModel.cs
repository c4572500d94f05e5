/*
 * Supplies the rows and commands for the user buttons table. GetResourceData fetches buttons,
 * button groups, user accounts and alert settings, wraps each as a UserButtonsTableItem, and
 * returns them ordered by item type and then title. Unlike the layouts table, no snapshot is kept,
 * so every fetch rebuilds the list. The constructor registers per-type count filters, a
 * root-objects filter, two create actions (button creation is the default), and delete, assign,
 * remove and edit actions. It leaves the table disabled unless the user-buttons feature is
 * present.
 */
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
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
    [Id("{EBB4EA4B-1754-417F-9418-9D743AB700B5}")]
    public class UserButtonsTableViewModel : ConfigurationResourceTableViewModel<UserButtonsTableItem>
    {
        public UserButtonsTableViewModel()
            : base(true, true)
        {
            // The count placeholder in each format string receives the number of rows whose
            // ItemType matches the filter.
            Filters.Add(new TableFilter<UserButtonsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.UserButtonGroup,
                ComposeText = count => string.Format(Resources.UserButtonsTableViewModel_Filters_UserButtonGroup_Format, count)
            });
            Filters.Add(new TableFilter<UserButtonsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.UserButton,
                ComposeText = count => string.Format(Resources.UserButtonsTableViewModel_Filters_UserButton_Format, count)
            });
            // Root objects are judged relative to the UserButtonGroup type.
            AddRootObjectsFilter(ResourceType.UserButtonGroup);

            // IsDefault marks button creation as the default action; group creation below is not.
            Actions.Add(new UserAction(ExecuteCreateUserButtonCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.UserButton).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.UserButton) }
            });
            Actions.Add(new UserAction(ExecuteCreateGroupCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.UserButtonGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.UserButtonGroup) }
            });

            AddDefaultDeleteAction();
            // Only UserButton rows are offered for assignment to a group.
            AddAssignGroupAction(ResourceType.UserButton);
            AddRemoveFromGroupAction();
            AddDefaultEditAction();

            // Evaluated once, when the view model is constructed.
            IsEnabled = Globals.Features.Contains(Feature.UserButtons);
        }

        public void ExecuteCreateUserButtonCommand()
        {
            // Both create commands place the new resource under the current context's parent group
            // and pass the outcome to ProcessResult.
            var result = Utils.CreateResource<UserButton>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected void ExecuteCreateGroupCommand()
        {
            var result = Utils.CreateResource<UserButtonGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.UserButton,
                CSObjectTypes.UserButtonGroup,
                CSObjectTypes.UserAccount,
                CSObjectTypes.AlertSetting
            }, cancellationToken);

            // A null entity set yields a null response.
            if (entitySet == null)
                return null;

            var userButtons = entitySet.GetReadOnlyEntityMap<UserButton>();
            var userButtonGroups = entitySet.GetReadOnlyEntityMap<UserButtonGroup>();
            var groups = new List<UserButtonsTableItem>();

            // Buttons are added before groups, but the ordering below decides the final sequence.
            groups.AddRange(userButtons.Select(x => new UserButtonsTableItem(userButton: x.Value)));
            groups.AddRange(userButtonGroups.Select(x => new UserButtonsTableItem(userButtonGroup: x.Value)));

            // The primary order is the numeric value of ItemType, so each item type forms one
            // block; titles then order rows within a block. OrderBy is stable, so equal titles
            // keep their insertion order. No IsSorted flag is set on this response.
            return new GetDataResponse(groups.OrderBy(x => x.ItemType)
                                             .ThenBy(x => x.Title)
                                             .ToList());
        }
    }
}

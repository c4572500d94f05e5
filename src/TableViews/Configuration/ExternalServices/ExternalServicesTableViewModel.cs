/*
 * View model for a configuration table that lists external service groups and external services.
 * The constructor sets up two filters, one per item type, and three create actions: one for groups
 * and two that each create an ExternalService preset to a different service type. It also adds the
 * default edit and delete actions, and enables the table only when the external services feature
 * is present. GetResourceData fetches the server objects in one call and turns services and groups
 * into table items. Each create command builds a ResourceContext, calls Utils.CreateResource and
 * hands the result to ProcessResult.
 */
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Infrastructure;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
    [IdAttribute("{06F9C884-3727-46AD-88A2-E770203B765E}")]
    public class ExternalServicesTableViewModel : ConfigurationResourceTableViewModel<ExternalServicesTableItem>
    {
        public ExternalServicesTableViewModel() : base(true, true)
        {
            // Each filter picks rows by ItemType, and ComposeText puts the matching row count into
            // a format string, so each filter's label shows how many rows of that kind there are.
            Filters.Add(new TableFilter<ExternalServicesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.ExternalServiceGroup,
                ComposeText = count => string.Format(Resources.ExternalServicesTableViewModel_Filters_ExternalServicesGroups_Format, count)
            });

            Filters.Add(new TableFilter<ExternalServicesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.ExternalService,
                ComposeText = count => string.Format(Resources.ExternalServicesTableViewModel_Filters_ExternalServices_Format, count)
            });

            // All three create actions are marked IsDefault, and each is restricted to the object
            // type it creates.
            Actions.Add(new UserAction(ExecuteCreateExternalServiceGroupCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ExternalServiceGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,

                Restrictions = {
                    new ObjectTypesRestriction(CSObjectTypes.ExternalServiceGroup)
                }
            });

            Actions.Add(new UserAction(ExecuteCreateCamioExternalServiceCommand)
            {
                Text = Resources.ServerModelHelpers_CsObjectInfos_New_Camio_service,
                ActionType = UserActionType.Create,
                IsDefault = true,

                Restrictions = {
                    new ObjectTypesRestriction(CSObjectTypes.ExternalService)
                }
            });

            // This action has two restrictions: it needs Feature.ActiveGuard as well as the
            // ExternalService object type, while the other service create action has only the type
            // restriction.
            Actions.Add(new UserAction(ExecuteCreateActiveGuardExternalServiceCommand)
            {
                Text = Resources.ServerModelHelpers_CsObjectInfos_New_ActiveGuard_service,
                ActionType = UserActionType.Create,
                IsDefault = true,

                Restrictions = {
                    new FeatureRestriction(Feature.ActiveGuard),
                    new ObjectTypesRestriction(CSObjectTypes.ExternalService)
                }
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();

            // This is checked once, during construction, so a feature added to Globals.Features
            // later does not change IsEnabled from here.
            IsEnabled = Globals.Features.Contains(Feature.ExternalServicesService);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // The third requested type is fetched with the other two, but no table items are built
            // from it below.
            var list = await GetServerDataAsync(new[]
            {
                CSObjectTypes.ExternalServiceGroup,
                CSObjectTypes.ExternalService,
                CSObjectTypesGlobal.CitectConfigurationEntity
            }, cancellationToken);

            // A null fetch result is returned as a null response, which is different from an empty
            // list of items.
            if (list is null)
                return null;

            var externalServices = list.GetReadOnlyEntityMap<ExternalService>();
            var externalServiceGroups = list.GetReadOnlyEntityMap<ExternalServiceGroup>();

            // Services are added before groups, and no sort is applied here.
            var items = externalServices.Select(externalService => new ExternalServicesTableItem(externalService.Value)).ToList();
            items.AddRange(externalServiceGroups.Select(x => new ExternalServicesTableItem(x.Value)));

            return new GetDataResponse(items);
        }

        private void ExecuteCreateActiveGuardExternalServiceCommand()
        {
            // The cast in AfterCreate works because CreateResource is called with ExternalService.
            // The new object gets its ServiceType before ProcessResult sees the result.
            var result = Utils.CreateResource<ExternalService>(new ResourceContext
            {
                AfterCreate = x => { ((ExternalService)x).ServiceType = ExternalService.ActiveGuardServiceType; }
            });

            ProcessResult(result);
        }

        private void ExecuteCreateCamioExternalServiceCommand()
        {
            var result = Utils.CreateResource<ExternalService>(new ResourceContext
            {
                AfterCreate = x => { ((ExternalService)x).ServiceType = ExternalService.CamioServiceType; }
            });

            ProcessResult(result);
        }

        private void ExecuteCreateExternalServiceGroupCommand()
        {
            // Group creation has no AfterCreate step. It passes the current context's ParentGroup
            // into the new resource's context.
            var result = Utils.CreateResource<ExternalServiceGroup>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(result);
        }
    }
}

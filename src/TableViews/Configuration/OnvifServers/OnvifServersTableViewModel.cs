/*
 * Supplies rows for the ONVIF servers table and defines its actions. Each fetch requests ONVIF
 * servers together with central servers and builds one row per ONVIF server. The rows are ordered
 * by item type and then by title. The constructor registers a default create action, then edit and
 * delete. After a creation dialog is applied, the table refreshes.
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
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.OnvifServers
{
    [Id("{1E423109-6397-415B-AA02-0F15C0A5E629}")]
    public class OnvifServersTableViewModel : ConfigurationResourceTableViewModel<OnvifServersTableItem>
    {
        public OnvifServersTableViewModel()
            : base(true, true)
        {
            // Create is the default action and is limited by the OnvifServer object-type
            // restriction.
            Actions.Add(new UserAction(ExecuteCreateOnvifServerCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.OnvifServer).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.OnvifServer) }
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var reader = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.OnvifServer,
                CSObjectTypes.CscServer
            }, cancellationToken);
            // A null reader is passed on as a null response, and no rows are built.
            if (reader == null)
            {
                return null;
            }

            IReadOnlyEntityMap<OnvifServer> onvifServer = reader.GetReadOnlyEntityMap<OnvifServer>();
            var result = new List<OnvifServersTableItem>();
            result.AddRange(onvifServer.Select(x => new OnvifServersTableItem(x.Value)));

            // The rows are ordered here with LINQ rather than through Sort, and IsSorted is not
            // set on the response.
            return new GetDataResponse(result
                .OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title)
                .ToList());
        }

        private async void ExecuteCreateOnvifServerCommand()
        {
            // The table refreshes only when the dialog result reports IsApplied; a dialog that is
            // not applied leaves the table as it is.
            if (Common.Utils.CreateResource<OnvifServer>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            }).IsApplied)
            {
                await RefreshAsync();
            }
        }
    }
}

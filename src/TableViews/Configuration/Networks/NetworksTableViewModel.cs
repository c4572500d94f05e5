/*
 * Supplies the rows and commands for the networks table. GetResourceData fetches networks and user
 * accounts and wraps each network as a NetworksTableItem, returning them in map order with no
 * sorting flag and no caching. The constructor adds create, edit and delete actions, plus a
 * navigation action that opens the servers view for one selected network. It leaves the table
 * disabled unless the network-options feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
    [Id("{57E03DE2-DF3A-4318-BF37-E92FD04A3446}")]
    public class NetworksTableViewModel : ConfigurationResourceTableViewModel<NetworksTableItem>
    {
        public NetworksTableViewModel()
            : base(true, true)
        {
            // IsDefault marks network creation as the default action; it is limited to the Network
            // object type.
            Actions.Add(new UserAction(ExecuteCreateNetworkCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Network).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.Network)
                }
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();

            IsEnabled = Globals.Features.Contains(Feature.NetworkOptions);

            // The navigation action needs the admin View permission. It is enabled only through
            // CanExecuteNavigateToServersCommand.
            Actions.Add(new UserAction(ExecuteNavigateToServersCommand, CanExecuteNavigateToServersCommand)
            {
                Text = Resources.NetworksTableViewModel_Actions_NavigateToServers_Text,
                ActionType = UserActionType.Navigation,
                Restrictions =
                {
                    new UserPermissionsRestriction(AdminPermissions.View)
                }
            });
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
                {
                    CSObjectTypes.Network,
                    CSObjectTypes.UserAccount
                },
                cancellationToken);

            // A null entity set is passed on as a null response.
            if (entitySet == null)
                return null;

            var groups = entitySet.GetReadOnlyEntityMap<Network>();
            var resources = new List<NetworksTableItem>();
            // Only networks become rows; user accounts are fetched but not turned into items.
            resources.AddRange(groups.Select(x => new NetworksTableItem(network: x.Value)));

            return new GetDataResponse(resources);
        }

        private bool CanExecuteNavigateToServersCommand()
        {
            // Exactly one selected network enables the action. Zero or two selected networks
            // disable it, and other selected item types are ignored.
            return GetSelectedItems().Where(x => x.ItemType == ResourceType.Network).Count() == 1;
        }

        private void ExecuteCreateNetworkCommand()
        {
            var result = Utils.CreateResource<Network>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        private void ExecuteNavigateToServersCommand()
        {
            // Looked up again at run time; the null check returns quietly if the selection no
            // longer holds a network.
            var network = GetSelectedItems().FirstOrDefault(x => x.ItemType == ResourceType.Network);

            if (network == null)
                return;

            // The servers view receives the chosen network as a one-element array.
            ChangeView(ViewType.Servers, new[] { network });
        }
    }
}

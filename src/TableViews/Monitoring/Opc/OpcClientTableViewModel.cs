/*
 * Builds the rows of the OPC client monitoring table from configured OPC clients and the statuses
 * that servers report. It loads client configs and resources, asks for OPC client statuses, and
 * makes one row for each reported client. A reported client with no config gets a placeholder
 * config. It then adds rows for configs that no status mentioned, and sorts the result by item
 * type and then by title.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls.Grids;
using Csc.Data;
using Csc.Resources;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Opc
{

    public class OpcClientTableViewModel : MonitoringResourceTableViewModel<OpcClientResourceTableItem>
    {

        #region Constructor

        /// <summary>
        /// The table is enabled only if the session has access to the OPC client management
        /// feature.
        /// </summary>
        public OpcClientTableViewModel()
        {
            IsEnabled = new FeatureRestriction(Feature.OpcClientManagement).CheckAccess();
        }

        #endregion

        #region Action

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var calls = await GetServerDataAsync(new List<CSObjectTypes>()
            {
                CSObjectTypes.OpcClientConfig,
                CSObjectTypes.Resource
            }, cancellationToken);

            // A null server-data result yields a null response, not an empty one.
            if (calls == null)
            {
                return null;
            }

            var clientConfigs = calls.GetReadOnlyEntityMap<OpcClientConfig>();
            var resources = calls.GetReadOnlyEntityMap<Resource>();

            // A mutable copy, so that removing reported clients does not change clientConfigs.
            // What remains afterwards is the set of configs with no status.
            var configMap = clientConfigs.ToDictionary(x => x.Key, x => x.Value);
            var items = new List<OpcClientResourceTableItem>();
            var serverFilter = new List<IResource>();

            // This flag is true only when the session server has neither the LocalServer role nor
            // the DatabaseMigrator role. In that case the status request and the leftover configs
            // are limited to the current server.
            var isLocalOrDbMigratorRole = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.LocalServer) &&
                                        !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.DatabaseMigrator);
            if (isLocalOrDbMigratorRole)
            {
                serverFilter.Add(resources[Globals.CurrentSession.Server.Id]);
            }

            var statuses = await Globals.CurrentSession.DataManager.DoAsync(session => session.GetServerStatuses(serverFilter, ServerStatusRequestFlags.OpcClientStatus), cancellationToken);

            if (statuses != null)
            {
                foreach (var status in statuses)
                {
                    foreach (var infoOpc in status.OpcClientStatuses)
                    {
                        // A reported client with no known config is shown as an enabled, unknown
                        // client owned by the server that reported it.
                        if (!clientConfigs.TryGetValue(infoOpc.ClientId, out var monitorConfig))
                        {
                            monitorConfig = new OpcClientConfig
                            {
                                Id = infoOpc.ClientId,
                                Title = Resources.OpcClientsTableViewModel_OpcClient_Unknown,
                                IsEnabled = true,
                                ServerId = status.ResourceId
                            };
                        }

                        var resource = new OpcClientResourceTableItem(monitorConfig, status, infoOpc);
                        items.Add(resource);

                        // A client id that several statuses report is removed once and still gets
                        // a row for each report.
                        configMap.Remove(infoOpc.ClientId);
                    }
                }

                // Leftover configs are filtered to the current server only when the flag is set.
                // They are added only when statuses came back, so a null status result gives an
                // empty list.
                var configReserve = !isLocalOrDbMigratorRole ?
                                    configMap :
                                    configMap.Where(x => serverFilter.Any(s => s.Id == x.Value.ServerId));

                // Leftover rows carry no status and no client info.
                items.AddRange(configReserve.Select(r => new OpcClientResourceTableItem(r.Value, null, null)));
            }
            // ItemType first keeps the kinds of row grouped, and Title orders the rows within each
            // group.
            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        #endregion
    }
}

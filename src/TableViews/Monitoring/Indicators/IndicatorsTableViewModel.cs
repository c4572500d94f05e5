namespace Garvanex.Shell.Views.TableViews.Monitoring.Indicators
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using CentralServer;

    using Csc.Data;

    /// <summary>
    /// Table model for indicator statuses, one row per indicator per server, plus rows for
    /// indicators that reported no status.
    /// </summary>
    public class IndicatorsTableViewModel : MonitoringResourceTableViewModel<IndicatorsResourceTableItem>
    {
        public IndicatorsTableViewModel()
        {
            this.IsEnabled = new FeatureRestriction(Feature.IndicatorsMaintenance).CheckAccess();
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var serverData = await this.GetServerDataAsync(new List<CSObjectTypes>
                                                               {
                                                                   CSObjectTypes.Indicator, 
                                                                   CSObjectTypes.Server, 
                                                                   CSObjectTypes.SolrConfig
                                                               }, 
                                                           cancellationToken);

            if (serverData == null)
            {
                return null;
            }

            var indicators = serverData.GetReadOnlyEntityMap<Indicator>();
            var servers = serverData.GetReadOnlyEntityMap<Server>();
            // Mutable copy of the indicator map: entries are removed as statuses arrive, so what
            // is left afterwards is indicators with no reported status.
            var indicatorMap = indicators.ToDictionary(x => x.Key, x => x.Value);

            var result = new List<IndicatorsResourceTableItem>();
            var serverFilter = new List<IResource>();

            //// Restrict manual indicator view to the server if this is not a host server
            var currentServer = Globals.CurrentSession.Server;
            // Only host or root servers see every server's indicators; any other server is limited
            // to its own.
            var filteredIndicators = (currentServer.Roles & (ServerRoles.Host | ServerRoles.Root)) == 0;
            // When the filter stays empty, GetServerStatuses is asked for every server.
            if (filteredIndicators)
            {
                // Filter to just server indicators
                serverFilter.Add(servers[currentServer.Id]);
            }

            //// Get all current automated indicators grouped by server/status (ignore manual for now)
            var statuses = await Globals.CurrentSession.DataManager.DoAsync(s => s.GetServerStatuses(serverFilter, ServerStatusRequestFlags.IncludeIndicatorInformation), cancellationToken);

            // A null status result returns an empty list, without even the leftover indicators.
            if (statuses != null)
            {
                foreach (var server in statuses)
                {
                    foreach (var indicatorStatus in server.IndicatorStatuses)
                    {
                        Indicator indicator;
                        // A status may name an indicator this client has no record of; it still
                        // gets a row, under an "Unknown" title and the reporting server.
                        if (!indicators.TryGetValue(indicatorStatus.IndicatorId, out indicator))
                        {
                            // It is possible something else is uploading indicator statuses, we do not know about. 
                            // We want to show this to the user, so fill in the gaps
                            indicator = new Indicator
                            {
                                Id = indicatorStatus.IndicatorId, 
                                Title = Properties.Resources.TableViewModel_Unknown,
                                ServerId = server.ResourceId
                            };
                        }

                        var tableItem = new IndicatorsResourceTableItem(indicator, server, indicatorStatus);
                        result.Add(tableItem);

                        // Removing here keeps an indicator that has a status from also getting a
                        // second, status-less row below.
                        indicatorMap.Remove(indicatorStatus.IndicatorId);
                    }
                }

                //// No other statuses, they are manual indicators or the user does not have permission to see the status

                //// Now fill in any gaps using last server indicator map
                result.AddRange(from x in indicatorMap where !filteredIndicators || serverFilter.Any(s => s.Id == x.Value.ServerId) select new IndicatorsResourceTableItem(x.Value, null, null));
            }

            // Sorted by item type, then title, so status rows and status-less rows group apart.
            return new GetDataResponse(result.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
    }
}

/*
 * Builds the reports monitoring rows by joining report configurations with the per-server report
 * statuses, then adds the configurations that no server reported. The view model is enabled only
 * when the Reports feature is present.
 */
using Garvanex.Controls;
using Csc.Data;
// ReSharper disable once RedundantUsingDirective
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.Helpers;
using DatabaseType = CentralServer.DatabaseType;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Reports
{
    public class ReportsTableViewModel : MonitoringResourceTableViewModel<ReportsResourceTableItem>
    {
        public ReportsTableViewModel()
        {
            IsEnabled = Globals.Features.Contains(Feature.Reports);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // A null entity set ends the load and returns null rather than an empty response.
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.ReportConfig, CSObjectTypes.ReportStatus }, cancellationToken);

            if (entitySet == null)
            {
                return null;
            }

            var reportConfigMap = entitySet.GetReadOnlyEntityMap<ReportConfig>();

            // This mutable copy of the config map tracks configs not yet matched to a status.
            // Removing entries from it leaves the map used for lookups untouched.
            var reports = reportConfigMap.ToDictionary(x => x.Key, x => x.Value);

            var retLst = new List<ReportsResourceTableItem>();

            var serverStatuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(new List<IResource>(), ServerStatusRequestFlags.Reports),cancellationToken);

            // If the status call returns null, the list stays empty and no configs are listed,
            // because the leftover step sits inside this block.
            if (serverStatuses != null)
            {
                foreach (var server in serverStatuses)
                {
                    foreach (var reportStatus in server.ReportStatuses)
                    {
                        // A status whose report id has no config still yields a row, using a
                        // placeholder config titled as unknown.
                        var config = reportConfigMap.TryGetValue(reportStatus.ReportId, out var reportConfig)
                            ? reportConfig
                            : new ReportConfig { Id = reportStatus.ReportId, Title = Resources.ReportsTableViewModel_Report_Unknown };

                        var item = new ReportsResourceTableItem(config, server, reportStatus);

                        retLst.Add(item);

                        // A report seen on several servers gets one row per server, and removing
                        // an id a second time does nothing. For example, configs 1 and 2 with
                        // statuses for 1 on two servers give rows 1, 1 and then 2 without a
                        // status.
                        reports.Remove(reportStatus.ReportId); // remove already found report thanks to more precise report status info
                    }
                }

                // remaining reports
                retLst.AddRange(reports.Select(r => new ReportsResourceTableItem(r.Value, null, null)));
            }

            return new GetDataResponse(retLst.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
    }
}

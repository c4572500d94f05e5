/*
 * Builds the rows of the data sources monitoring table and opens a status dialog for one row. The
 * constructor creates a single command that shows a row's generic status. That command serves as
 * the edit command for every item and also backs a "View" user action. GetResourceData fetches
 * data source entities and every server's data source statuses. It adds one row per reported
 * status, then one status-less row for each known data source that no server reported, and sorts
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;

namespace Garvanex.Shell.Views.TableViews.Monitoring.DataSources
{
    /// <summary>
    /// View model of data sources table view.
    /// </summary>
    public class DataSourcesTableViewModel : MonitoringResourceTableViewModel<DataSourcesResourceTableItem>
    {
        /// <summary>
        /// Can-execute is always true, so ExecuteShowNotificationsCommand itself must skip items
        /// without a status.
        /// </summary>
        private readonly HardCommand<DataSourcesResourceTableItem> _defaultCommand;

        /// <inheritdoc cref="MonitoringResourceTableViewModel{DataSourcesResourceTableItem}"/>
        public DataSourcesTableViewModel()
        {
            _defaultCommand =
                new HardCommand<DataSourcesResourceTableItem>(ExecuteShowNotificationsCommand, item => true);

            // Runs the shared command on the current row; the action is enabled only through
            // CanExecuteShowNotificationsCommand.
            Actions.Add(new UserAction(() => _defaultCommand.Execute(Current),
                CanExecuteShowNotificationsCommand)
            {
                Text = Properties.Resources.TableView_Notifications,
                ActionType = UserActionType.Other,
                Tag = "View"
            });

            // The view stays disabled unless the session's feature set includes data monitoring.
            IsEnabled = Globals.Features.Contains(Feature.MonitorData);
        }

        /// <inheritdoc cref="MonitoringResourceTableViewModel{DataSourcesResourceTableItem}"/>
        protected override Csc.Infrastructure.Bindings.Commands.ICommand GetEditCommandForItem(
            DataSourcesResourceTableItem item)
        {
            // Opening any row shows its notifications instead of an editor.
            return _defaultCommand;
        }

        /// <inheritdoc cref="BaseTableViewModel{DataSourcesResourceTableItem}"/>
        protected override async Task<BaseTableViewModel<DataSourcesResourceTableItem>.GetDataResponse> GetResourceData(
            BaseTableViewModel<DataSourcesResourceTableItem>.GetDataOptions options,
            System.Threading.CancellationToken cancellationToken)
        {
            var entityTypes = new List<CSObjectTypes>()
            {
                CSObjectTypes.DataSource,
                CSObjectTypes.Resource
            };
            var request = await GetServerDataAsync(entityTypes, cancellationToken);
            // A null response yields no table data instead of an empty list.
            if (request == null)
            {
                return null;
            }

            var dataSources = request.GetReadOnlyEntityMap<DataSource>();
            var resources = request.GetReadOnlyEntityMap<Resource>();

            var list = new List<DataSourcesResourceTableItem>();

            var serverStatuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(null,
                    ServerStatusRequestFlags.IncludeDataSourceStatus),
                cancellationToken);

            // Starts with every known data source id; ids matched by a server status are removed,
            // so what remains had no status.
            var existingDataSources = new HashSet<int>(dataSources.Select(x => x.Key));

            if (serverStatuses != null)
            {
                foreach (var srvStatus in serverStatuses)
                {
                    foreach (var dataSrcStatus in srvStatus.DataSourceStatuses)
                    {
                        // A status whose id has no entity still gets a row, under a placeholder
                        // titled Unknown.
                        if (!dataSources.TryGetValue(dataSrcStatus.Id, out var dataSource))
                        {
                            // create dummy data source
                            dataSource = new DataSource
                            {
                                Id = dataSrcStatus.Id,
                                Title = Properties.Resources.Unknown
                            };
                        }
                        else
                        {
                            // If two servers report the same data source, each report gets its own
                            // row; the second Remove is a no-op. For example, data source 5 on
                            // servers 1 and 2 gives two rows and no leftover row.
                            existingDataSources.Remove(dataSource.Id);
                        }

                        var item = new DataSourcesResourceTableItem(dataSource, srvStatus.ResourceId, dataSrcStatus);
                        list.Add(item);
                    }
                }
            }

            foreach (var ds in existingDataSources)
            {
                if (dataSources.TryGetValue(ds, out var dataSource))
                {
                    // Leftover rows take the server id from the entity itself and carry a null
                    // status.
                    var item = new DataSourcesResourceTableItem(dataSource, dataSource.ServerId, null);
                    list.Add(item);
                }
            }

            // Rows are grouped by item type, then ordered by title.
            return new GetDataResponse(list.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        private bool CanExecuteShowNotificationsCommand()
        {
            // Requires exactly one selected row that actually has a status to show.
            return SelectedCount == 1 && Current?.GenericStatus != null;
        }

        private void ExecuteShowNotificationsCommand(DataSourcesResourceTableItem item)
        {
            // The command can also be reached through the edit path for a row with no status, so
            // it does nothing in that case.
            if (item.GenericStatus == null)
            {
                return;
            }

            GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, item.GenericStatus);
        }
    }
}

/*
 * Builds the storage monitoring table with one row per recording disk reported in server statuses,
 * joined with storage entities and archive statistics. GetDataAsync loads entities, statuses,
 * archive statistics and ignored-warning settings after leaving the calling context, then pairs
 * each disk status with its storage and archive data. A Details action, which also serves as the
 * edit command, opens a streams dialog for the selected row. NotExceptEnoughSpaceForQuota is not
 * the name; the table declares just the NotEnoughSpaceForQuota warning type.
 */
using CentralServer;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ArchiveStorage = CentralServer.ArchiveStatistic.Storage;
using Server = CentralServer.Server;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class StoragesTableViewModel : MonitoringTableViewModel<StoragesTableItem>
    {
        #region Constructors

        public StoragesTableViewModel()
        {
            // Tagged "Details" so GetEditCommandForItem can find this action again; changing the
            // tag breaks that lookup.
            this.Actions.Add(
                new UserAction(this.ExecuteShowStreamsCommand, this.CanExecuteShowStreamsCommand)
                {
                    Text = Resources.TableView_Streams,
                    ActionType = UserActionType.Other,
                    Tag = "Details"
                });
        }

        #endregion Constructors

        #region Protected methods

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Switches off the calling context before any data is loaded.
            await ContextSwitcher.SwitchToThreadPool();

            var entitySet = await Globals.CurrentSession.DataReader.GetDataAsync(new List<CSObjectTypes>
                {
                    CSObjectTypes.Server,
                    CSObjectTypes.Storage,
                    CSObjectTypes.ServerStorage
                },
                cancellationToken);
            // A null entity set yields a null response instead of an empty list.
            if (entitySet == null)
            {
                return null;
            }
            
            var serverById = entitySet.GetReadOnlyEntityMap<Server>();
            var serverStorageById = entitySet.GetReadOnlyEntityMap<ServerStorage>();
            
            var list = new List<StoragesTableItem>();

            var serverFilter = new List<Server>();
            // On a server that is neither a license nor an export server, statuses are requested
            // for the current server alone; otherwise the filter list is passed on empty.
            if (!Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.LicenseServer) &&
                !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.ExportServer))
            {
                serverFilter.Add(serverById[Globals.CurrentSession.Server.Id]);
            }

            var resourceStatusList =
                await Globals.CurrentSession.DataManager.DoAsync(x =>
                                                                     x.GetServerStatuses(
                                                                         serverFilter.Cast<IResource>().ToList()), cancellationToken);
            
            var archiveStatisticsList =
                await Globals.CurrentSession.DataManager.DoAsync(x => x.GetArhiveStatistic(0), cancellationToken);

            var serverObjectSettingsManager =
                new ServerObjectSettingsManager<WarningType[]>(Globals.ConsoleApplication
                                                                      .MonitoringSettings
                                                                      .GetIgnoredWarnings());
            // Ignored warnings are taken for the current server's key and passed to every row,
            // together with the ShowMonitoringWarnings setting.
            var ignoredWarnings = serverObjectSettingsManager[Globals.CurrentSession.Server.Key];
            var showWarnings = Settings.Default.ShowMonitoringWarnings;
            if (resourceStatusList != null)
            {
                foreach (ServerStatus serverStatus in resourceStatusList)
                {
                    // Archive statistics are matched by server id; if none match or the list is
                    // null, server stays null and each of its rows gets a null archive storage.
                    var server = archiveStatisticsList?.FirstOrDefault(x => x.Id == serverStatus.ResourceId);
                    foreach (RecordingDiskStatus status in serverStatus.RecordingDiskStatuses)
                    {
                        ServerStorage serverStorage;
                        // A disk whose storage id is not among the loaded entities still gets a
                        // row, under a placeholder storage titled with the unknown-device text.
                        if (!serverStorageById.TryGetValue(status.StorageId, out serverStorage))
                        {
                            serverStorage = new ServerStorage
                                {
                                    Id = status.StorageId,
                                    Title = Resources.ChannelsTableViewModel_DeviceChannel_Unknown
                                };
                        }
                        
                        // Within the server's statistics the archive storage is matched by path,
                        // not by id.
                        ArchiveStorage storage = server?.Storages.FirstOrDefault(x => x.Path == status.Path);
                        var item = new StoragesTableItem(serverStorage, serverStatus, status, storage, showWarnings,
                                                         ignoredWarnings);
                        list.Add(item);
                    }
                }
            }
            // Rows are grouped by object type, then ordered by title within each type.
            list = list.OrderBy(x => x.CsObject.ObjectType).ThenBy(x => x.Title).ToList();
            return new GetDataResponse(list);
        }

        protected override ICommand GetEditCommandForItem(StoragesTableItem item)
        {
            // Editing a row runs the same action as the Streams button, found by its tag.
            return Actions?.FirstOrDefault(x => Equals(x.Tag, "Details"));
        }

        protected override ISet<WarningType> GetWarningTypes()
        {
            return new HashSet<WarningType>
                {
                    {WarningType.NotEnoughSpaceForQuota}
                };
        }

        #endregion Protected methods

        #region Private methods

        private bool CanExecuteShowStreamsCommand()
        {
            // The streams dialog shows a single storage, so exactly one row must be selected and
            // current.
            return SelectedCount == 1 && this.Current != null;
        }

        private void ExecuteShowStreamsCommand()
        {
            // The dialog's inner model receives the current row as its table item; the view is
            // then shown modally with no owner argument.
            var dialogViewModel = new ArchiveStatsEntryDetailDialogViewModel(new ArchiveStatsEntryDetailViewModel
                {
                    TableItem = this.Current
                });
            var view = new ArchiveStatsEntryDetailView {ViewModel = dialogViewModel};
            DialogUtils.ShowDialogView(view, null);
        }

        #endregion Private methods
    }
}

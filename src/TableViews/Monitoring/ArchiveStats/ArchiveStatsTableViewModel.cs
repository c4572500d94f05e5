/*
 * Builds the archive statistics table: it loads device and data channels, asks the central server
 * for archive statistics, and folds every stream reported by every server and storage into one
 * aggregate row per parent channel. Each aggregate keeps both channel-wide totals and per-server
 * subtotals. Rows are hidden by folder through the IFolderFilter that this view model registers
 * for itself. Two actions open modal detail dialogs for the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using CentralServer;
using CentralServer.ArchiveStatistic;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsTableViewModel : TableViewModel<ArchiveStatsTableItem>, IFolderFilter
    {
        /// <summary>
        /// Null means no folder filter is active, so every row is visible.
        /// </summary>
        private HashSet<int> _folderIds;

        public ArchiveStatsTableViewModel()
        {
            Actions.Add(new UserAction(ExecuteShowTracksCommand, CanExecuteShowTracksCommand) { Text = Resources.TableView_Tracks, ActionType = UserActionType.Other, Tag = "View" });
            Actions.Add(new UserAction(ExecuteShowProtectedIntervalsCommand, CanExecuteShowProtectedIntervalsCommand) { Text = Resources.ArchiveStatsTableViewModel_Action_ProtecedIntervals, ActionType = UserActionType.Other, Tag = "ProtectedIntervals" });
            Actions.Add(CreateExportToCsvAction());

            SupportsNotification = true;
        }

        public override void ConfigureServices()
        {
            base.ConfigureServices();
            // Other components set the folder selection by resolving IFolderFilter from the
            // service provider, which returns this instance.
            ServiceProvider.RegisterService<IFolderFilter>(this);
        }

        void IFolderFilter.SetFolders(int[] folderIds, bool shouldRefresh)
        {
            // The array is copied into a set for lookups, and a null array clears the filter.
            // Without shouldRefresh, the new set is used only when the rows are next filtered.
            _folderIds = folderIds == null ? null : new HashSet<int>(folderIds);
            if (shouldRefresh)
                RefreshFilters();
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Statistics loading and aggregation run on a thread pool thread, not on the calling
            // context.
            await ContextSwitcher.SwitchToThreadPool();
            var data = await Globals.CurrentSession.DataReader.GetDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.DeviceChannel,
                CSObjectTypes.DataChannel,
                CSObjectTypes.Folder,
                CSObjectTypes.Device,
                CSObjectTypes.Server,
                CSObjectTypes.Storage,
            }, cancellationToken) as IReadOnlyEntitySet;
            // A null response leaves the table with no result, while a null statistics reply
            // further down still produces an empty list.
            if (data == null)
                return null;

            var devices = data.GetReadOnlyEntityMap<DeviceChannel>();
            var dataChannels = data.GetReadOnlyEntityMap<DataChannel>();
            var resultModels = new List<ArchiveStatsTableItem>();
            // Lookup from source GUID text to channel and server, ignoring case. TryAdd keeps the
            // first entry, so a device channel wins over a data channel with the same GUID.
            var channelsBySourceGuid = new Dictionary<string, (IResource ChannelResource, int serverId)>(StringComparer.InvariantCultureIgnoreCase);
            foreach (DeviceChannel device in devices.Values)
                channelsBySourceGuid.TryAdd(device.SourceGuid.ToString("D"), (device, device.ServerId));
            foreach (DataChannel dataChannel in dataChannels.Values)
                channelsBySourceGuid.TryAdd(dataChannel.SourceGuid.ToString("D"), (dataChannel, dataChannel.ServerId));

            var asServers = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetArhiveStatistic(0), cancellationToken);
            if (asServers != null)
            {
                // One aggregate per ParentId, compared exactly as the statistics reply spells it.
                var aggregatedChannelData = new Dictionary<string, AggregatedChannelData>();
                foreach (var server in asServers)
                    foreach (var storage in server.Storages)
                    {
                        foreach (var channel in storage.Channels)
                        {
                            var sourceChannelData = aggregatedChannelData.GetOrCreate(channel.ParentId, () =>
                            {
                                // If no channel matches, the default tuple gives a null resource
                                // and server id 0, and the row still appears with the reported
                                // title.
                                var parent = channelsBySourceGuid.GetValueOrDefault(channel.ParentId.ToUpperInvariant());
                                return new AggregatedChannelData(channel.ParentId, parent.ChannelResource, channel.Title, parent.serverId);
                            });

                            foreach (var stream in channel.Streams)
                            {
                                // Per-server subtotals are created on first use, so a channel with
                                // no streams has no server entries.
                                if (!sourceChannelData.ServerData.TryGetValue(server.Id, out var serverChannelData))
                                {
                                    serverChannelData = new AggregatedChannelData(server.Id);
                                    sourceChannelData.ServerData[server.Id] = serverChannelData;
                                }

                                var beginTime = ConversionHelpers.FromAODate(stream.BeginTime);
                                // Keeps the earliest valid begin time. For example, streams
                                // starting at 10:00, at a zero or invalid date, and at 08:00 leave
                                // 08:00, because the invalid value is skipped.
                                if (!ConversionHelpers.IsInvalidOrZero(beginTime) && (!sourceChannelData.BeginTime.HasValue || beginTime < sourceChannelData.BeginTime))
                                    sourceChannelData.BeginTime = beginTime;
                                if (!ConversionHelpers.IsInvalidOrZero(beginTime) && (!serverChannelData.BeginTime.HasValue || beginTime < serverChannelData.BeginTime))
                                    serverChannelData.BeginTime = beginTime;

                                var endTime = ConversionHelpers.FromAODate(stream.EndTime);
                                // Mirrors the begin-time rule and keeps the latest valid end time
                                // at both levels.
                                if (!ConversionHelpers.IsInvalidOrZero(endTime) && (!sourceChannelData.EndTime.HasValue || endTime > sourceChannelData.EndTime))
                                    sourceChannelData.EndTime = endTime;
                                if (!ConversionHelpers.IsInvalidOrZero(endTime) && (!serverChannelData.EndTime.HasValue || endTime > serverChannelData.EndTime))
                                    serverChannelData.EndTime = endTime;

                                // Durations are summed by stream type, and only at channel level.
                                // For example, two video streams of 2h and 3h give video = 5h.
                                // TryGetValue leaves zero for a type that is not yet present.
                                if (stream.Duration > TimeSpan.Zero)
                                {
                                    sourceChannelData.DataDurations.TryGetValue(stream.Type, out var currentDuration);
                                    currentDuration += stream.Duration;
                                    sourceChannelData.DataDurations[stream.Type] = currentDuration;
                                }

                                // Only positive values are added, so zero or negative counters
                                // from the server never reduce the totals.
                                if (stream.SampleCount > 0)
                                {
                                    sourceChannelData.SampleCount += stream.SampleCount;
                                    serverChannelData.SampleCount += stream.SampleCount;
                                }

                                if (stream.DataSize > 0)
                                {
                                    sourceChannelData.DataSize += stream.DataSize;
                                    serverChannelData.DataSize += stream.DataSize;
                                }

                                if (stream.ProtectedDataSize > 0)
                                {
                                    sourceChannelData.ProtectedDataSize += stream.ProtectedDataSize;
                                    serverChannelData.ProtectedDataSize += stream.ProtectedDataSize;
                                }

                                if (stream.ProtectedInterval > 0)
                                {
                                    sourceChannelData.ProtectedInterval += stream.ProtectedInterval;
                                    serverChannelData.ProtectedInterval += stream.ProtectedInterval;
                                }
                            }
                        }
                    }

                // Each row also receives the full server list, which gives it data beyond its own
                // aggregate.
                resultModels.AddRange(aggregatedChannelData.Select(x => new ArchiveStatsTableItem(x.Value, asServers)));
            }

            // Rows are sorted by Guid so the order does not depend on dictionary enumeration.
            return new GetDataResponse(resultModels.OrderBy(x => x.Guid).ToList());
        }

        protected virtual int GetFolderId(ArchiveStatsTableItem item)
        {
            // A row without a resolved channel counts as folder 0.
            return item.AggregatedChannelData?.Channel?.FolderId ?? default;
        }

        protected override bool GetItemVisible(ArchiveStatsTableItem item)
        {
            if (_folderIds == null)
                return true;

            var id = GetFolderId(item);
            return _folderIds.Contains(id);
        }

        private bool CanExecuteShowProtectedIntervalsCommand()
        {
            return SelectedCount > 0;
        }

        private bool CanExecuteShowTracksCommand()
        {
            // Track details show a single row, so exactly one selected row is required.
            return SelectedCount == 1 && Current != null;
        }

        private void ExecuteShowProtectedIntervalsCommand()
        {
            // The detail model takes a snapshot of all selected rows at the time the command runs.
            ProtectedIntervalDetailViewModel viewModel = new ProtectedIntervalDetailViewModel() { TableItems = GetSelectedItems().ToList() };
            try
            {
                ProtectedIntervalDetailDialogViewModel dialogViewModel = new ProtectedIntervalDetailDialogViewModel(viewModel);
                ProtectedIntervalDetailView view = new ProtectedIntervalDetailView { ViewModel = dialogViewModel };
                DialogUtils.ShowDialogView(view, null);
            }
            finally
            {
                // Release runs in finally, so the detail model is released even if building or
                // showing the dialog throws.
                viewModel.Release();
            }
        }

        private void ExecuteShowTracksCommand()
        {
            ArchiveStatsEntryDetailDialogViewModel viewModel = new ArchiveStatsEntryDetailDialogViewModel(new ArchiveStatsEntryDetailViewModel() { TableItem = Current });
            ArchiveStatsEntryDetailView view = new ArchiveStatsEntryDetailView { ViewModel = viewModel };
            DialogUtils.ShowDialogView(view, null);
        }
    }
}

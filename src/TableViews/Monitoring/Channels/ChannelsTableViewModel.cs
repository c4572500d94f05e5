/*
 * Builds the monitoring table of device channels by merging live server statuses with the
 * configured channel list. GetResourceData requests devices, modules, channels and servers, then
 * asks the data manager for server statuses and makes one row per reported channel status.
 * Configured channels with no reported status are added afterwards as rows without status. An
 * overload for map components narrows the same rows to one parent. The constructor creates a
 * shared notifications command, two dialog actions and two row filters.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ObjectType = CentralServer.CSObjectTypes;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
    public class ChannelsTableViewModel : MonitoringResourceTableViewModel<ChannelsTableItem>
    {
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options,
            CancellationToken cancellationToken)
        {
            var stopwatch = Stopwatch.StartNew();

            IReadOnlyEntitySet response = await GetServerDataAsync(new List<ObjectType>
            {
                ObjectType.Device,
                ObjectType.DeviceModule,
                ObjectType.DeviceChannel,
                ObjectType.OutputDeviceChannel,
                ObjectType.ServerConfigChunk,
                ObjectType.Server,
                ObjectType.SmartCloud,
            }, cancellationToken);

            if (response == null)
                return null;

            IReadOnlyEntityMap<Resource> resources = response.GetReadOnlyEntityMap<Resource>();
            IReadOnlyEntityMap<Server> servers = response.GetReadOnlyEntityMap<Server>();
            IReadOnlyEntityMap<DeviceChannel> deviceChannelMap = response.GetReadOnlyEntityMap<DeviceChannel>();

            List<ChannelsTableItem> result = new List<ChannelsTableItem>();


            bool showWarnings = false;

            Dictionary<CsId, WarningType[]> serverSettings = null;

            List<IResource> serverFilter = new List<IResource>();

            // Filtering applies only when the current server has neither the LocalServer nor the
            // TransitionServer role. In that case the statuses and the unreported channels are
            // limited to that server; otherwise serverFilter stays empty when it is passed to
            // GetServerStatuses.
            bool filterByCurrentServer = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.LocalServer) &&
                !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.TransitionServer);

            if (filterByCurrentServer)
            {
                serverFilter.Add(servers[Globals.CurrentSession.Server.Id]);
            }

            List<ServerStatus> statuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(serverFilter), cancellationToken);

            // Holds a map from CsId to ignored warning types for the current server, selected by
            // the server's Key. This map and the ShowMonitoringWarnings setting are passed to
            // every row.
            serverSettings =
                new ServerObjectSettingsManager<WarningType[]>(Globals.ConsoleApplication.MonitoringSettings
                        .GetIgnoredWarnings())[Globals.CurrentSession.Server.Key];
            showWarnings = Settings.Default.ShowMonitoringWarnings;
            // When statuses is null, no rows are added, not even the unreported channels, and an
            // empty list is returned.
            if (statuses != null)
            {
                foreach (var status in statuses)
                {
                    foreach (var channelStatus in status.ChannelStatuses)
                    {
                        DeviceChannel deviceChannel;
                        // A status whose ResourceId is neither a DeviceChannel nor any other
                        // Resource in the response gets a placeholder channel titled as unknown.
                        // If the id matches a resource that is not a channel, such as a device,
                        // deviceChannel stays null and that status produces no row.
                        if (!deviceChannelMap.TryGetValue(channelStatus.ResourceId, out deviceChannel) &&
                            !resources.TryGetValue(channelStatus.ResourceId, out _))
                        {
                            deviceChannel = new DeviceChannel
                            {
                                Id = channelStatus.ResourceId,
                                Title = Resources.ChannelsTableViewModel_DeviceChannel_Unknown
                            };
                        }

                        if (deviceChannel != null)
                        {
                            var tableItem = new ChannelsTableItem(deviceChannel,
                                status,
                                channelStatus,
                                response, showWarnings,
                                serverSettings);

                            result.Add(tableItem);
                        }
                    }
                }

                // Collects the distinct ids of every channel that had a status, so the fallback
                // rows below do not repeat them. Each candidate channel is checked against this
                // list by a linear scan.
                List<int> receivedIds = statuses.SelectMany(s => s.ChannelStatuses).Select(x => x.ResourceId).Distinct()
                    .ToList();


                // Channels missing from every status become rows with a null status and a null
                // channel status. With filtering, only channels whose ServerId equals the current
                // server's Id are added; otherwise any channel with a nonzero ServerId is added.
                if (filterByCurrentServer)
                {
                    result.AddRange(deviceChannelMap.Where(x =>
                            x.Value.ServerId == Globals.CurrentSession.Server.Id &&
                            receivedIds.All(id => id != x.Key))
                        .Select(channel => new ChannelsTableItem(channel.Value, null, null, response, showWarnings,
                            serverSettings)));
                }
                else
                {
                    result.AddRange(deviceChannelMap.Where(x =>
                            x.Value.ServerId != 0 &&
                            receivedIds.All(id => id != x.Key))
                        .Select(channel => new ChannelsTableItem(channel.Value, null, null, response, showWarnings,
                            serverSettings)));
                }
            }

            // Rows are grouped by ItemType and then sorted by Title within each type.
            return new GetDataResponse(result.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        /// <summary>
        /// Shared by the Notifications action and GetEditCommandForItem, so editing a row opens its
        /// notifications dialog.
        /// </summary>
        private readonly HardCommand<ChannelsTableItem> _defaultCommand;

        protected override ICommand GetEditCommandForItem(ChannelsTableItem item)
        {
            return _defaultCommand;
        }

        protected override async Task<GetDataResponse> GetResourceData(IResource resource, GetDataOptions options, CancellationToken cancellationToken)
        {
            // For electronic map components, the full row list is loaded and only DeviceChannel
            // rows whose ParentId equals the resource's Id are kept. A null response yields a
            // response with null data. Any other resource goes to the base implementation.
            if (resource.Type == ResourceType.ElectronicMapMapComponents)
            {
                var data = (await GetResourceData(options, cancellationToken))?.Data;
                return new GetDataResponse(data?.Where(x => x.ItemType == ResourceType.DeviceChannel && x.DeviceChannel.ParentId == resource.Id).ToList());
            }

            return await base.GetResourceData(resource, options, cancellationToken);
        }

        /// <summary>
        /// Lists the warning types this table offers: All, SubstreamNoVideo and GopTooLong.
        /// </summary>
        protected override ISet<WarningType> GetWarningTypes() => new HashSet<WarningType>
        { WarningType.All, WarningType.SubstreamNoVideo, WarningType.GopTooLong };

        public ChannelsTableViewModel()
        {

            // The command's can-execute predicate always returns true, so availability is decided
            // by CanExecuteShowDetailsCommand on the action, which runs the command on Current.
            _defaultCommand = new HardCommand<ChannelsTableItem>(item => ExecuteShowNotificationsCommand(item), item => true);
            Actions.Add(new UserAction(() => _defaultCommand.Execute(Current), CanExecuteShowDetailsCommand)
            {
                Text = Resources.TableView_Notifications,
                ActionType = UserActionType.Other,
                Tag = "View"
            });

            Actions.Add(new UserAction(ExecuteShowActiveRecordingProfilesCommand,
                CanExecuteShowActiveRecordingProfilesCommand)
            {
                Text = Resources.TableView_ActiveRecordingProfiles,
                ActionType = UserActionType.Other
            });

            // The first filter matches replication rows, and the second matches device channel
            // rows that are not attached. Each filter builds its label from its match count
            // through a format string.
            Filters.Add(new TableFilter<ChannelsTableItem>
            {
                GetIsVisible = x => x.IsReplication,
                ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_IsReplication_Format, count)
            });
            Filters.Add(new TableFilter<ChannelsTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.DeviceChannel && !x.IsAttached,
                ComposeText =
                    count => string.Format(Resources.ChannelsTableViewModel_Filters_IsAttached_Format, count)
            });
        }

        private bool CanExecuteShowActiveRecordingProfilesCommand()
        {
            // Both dialog actions need exactly one selected row and a non-null Current.
            return SelectedCount == 1 && Current != null;
        }

        private bool CanExecuteShowDetailsCommand()
        {
            return SelectedCount == 1 && Current != null;
        }

        private void ExecuteShowActiveRecordingProfilesCommand()
        {
            var tableViewItem = Current;
            // The selected row goes to the detail view model, which is wrapped in a dialog view
            // model and shown through DialogUtils.
            var viewModel = new RecordingProfilesEntryDetailDialogViewModel(
                new RecordingProfilesEntryDetailViewModel { TableItem = tableViewItem });
            var profilesView = new RecordingProfilesEntryDetailView { ViewModel = viewModel };
            DialogUtils.ShowDialogView(profilesView);
        }

        private void ExecuteShowNotificationsCommand(ChannelsTableItem item)
        {
            var viewModel = new NotificationsEntryDetailDialogViewModel(
                new NotificationsEntryDetailViewModel { TableItem = item });
            var notificationsView = new NotificationsEntryDetailView { ViewModel = viewModel };
            DialogUtils.ShowDialogView(notificationsView);
        }
    }
}

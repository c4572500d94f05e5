/*
 * Builds the tracks monitoring table. It loads the channel, resource and server entities in one
 * dataset request, then asks for server statuses. It adds one row for each recording stream of
 * each channel status. Each row is matched to a device or data channel through the resource's
 * type, and a placeholder channel is used when no match is found. The work runs on the thread
 * pool, and the rows are returned sorted by channel display name, then by stream type display
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    public class TracksTableViewModel : MonitoringTableViewModel<TracksTableItem>
    {
        public TracksTableViewModel()
        {
            // Marks the table as one that accepts change notifications.
            SupportsNotification = true;
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Moves the dataset reads and the row building off the calling context.
            await ContextSwitcher.SwitchToThreadPool();

            var dataset =
                await
                    Globals.CurrentSession.DataReader.GetDataAsync(
                        new List<CSObjectTypes>
                            {
                                CSObjectTypes.DeviceChannelGroup,
                                CSObjectTypes.DataChannelGroup,
                                CSObjectTypes.DeviceChannel,
                                CSObjectTypes.DeviceChannelGroupEncryptedChannelDefinition,
                                CSObjectTypes.DataChannel,
                                CSObjectTypes.DataChannelGroupEncryptedChannelDefinition,
                                CSObjectTypes.Resource,
                                CSObjectTypes.Server,
                                CSObjectTypes.StorageEvent
                            },
                        cancellationToken);

            // A null dataset produces a null response rather than an empty table.
            if (dataset == null)
                return null;

            var servers = dataset.GetReadOnlyEntityMap<Server>();
            var deviceChannels = dataset.GetReadOnlyEntityMap<DeviceChannel>();
            var dataChannels = dataset.GetReadOnlyEntityMap<DataChannel>();
            var resources = dataset.GetReadOnlyEntityMap<Resource>();

            var items = new List<TracksTableItem>();

            var serverFilter = new List<Server>();

            // If the current server has neither database role, the status request is limited to
            // that server alone. Otherwise an empty filter list is sent.
            if (!Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.DatabaseServer) &&
                !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.NoteDatabaseServer))
            {
                serverFilter.Add(servers[Globals.CurrentSession.Server.Id]);
            }

            var serverStatuses =
                await
                    Globals.CurrentSession.DataManager.DoAsync(
                        x => x.GetServerStatuses(serverFilter.Cast<IResource>().ToList()), cancellationToken);

            if (serverStatuses != null)
            {
                foreach (var serverStatus in serverStatuses)
                {
                    foreach (var channelStatus in serverStatus.ChannelStatuses)
                    {
                        // Both lookups are reset for each channel status, so a match from a
                        // previous channel never carries over.
                        DeviceChannel deviceChannel = null;
                        DataChannel dataChannel = null;

                        Resource resource;

                        // The resource's type decides which map is searched. A resource that is
                        // missing, or of another type, leaves both channels null.
                        if (resources.TryGetValue(channelStatus.ResourceId, out resource))
                        {
                            switch (resource.Type)
                            {
                                case ResourceType.DeviceChannel:
                                    deviceChannels.TryGetValue(channelStatus.ResourceId, out deviceChannel);
                                    break;
                                case ResourceType.DataChannel:
                                    dataChannels.TryGetValue(channelStatus.ResourceId, out dataChannel);
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Each recording stream key of the channel becomes its own row, so a
                        // channel with three streams yields three rows.
                        foreach (var recordingStreamStatuse in channelStatus.RecordingStreamStatuses)
                        {
                            TracksTableItem item;
                            if (deviceChannel != null)
                            {
                                item = new TracksTableItem(deviceChannel, serverStatus, channelStatus,
                                                           recordingStreamStatuse.Key);
                            }
                            else if (dataChannel != null)
                            {
                                item = new TracksTableItem(dataChannel, serverStatus, channelStatus,
                                                           recordingStreamStatuse.Key);
                            }
                            else
                            {
                                // A channel that cannot be resolved still appears, as a device
                                // channel with the status's resource id and the localized unknown
                                // title.
                                var unknownDeviceChannel = new DeviceChannel
                                                              {
                                                                  Id = channelStatus.ResourceId,
                                                                  Title = Resources.ChannelsTableViewModel_DeviceChannel_Unknown
                                                              };

                                item = new TracksTableItem(unknownDeviceChannel, serverStatus, channelStatus,
                                                           recordingStreamStatuse.Key);
                            }
                            items.Add(item);
                        }
                    }
                }
            }

            // Rows are sorted by their formatted display names rather than by ids, so the order
            // matches what the user sees.
            items = items.OrderBy(x => x.ChannelId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                                              .ThenBy(x => x.RecordingStreamType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)).ToList();

            return new GetDataResponse((items));
        }
    }
}

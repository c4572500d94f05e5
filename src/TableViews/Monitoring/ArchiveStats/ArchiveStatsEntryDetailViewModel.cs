/*
 * Turns one aggregated channel row into the list of its individual archive streams. Setting
 * TableItem stores the row and starts a refresh. GetDataAsync then walks the row's server tree,
 * from server to storage to channel to stream, and builds one grid item per stream. Only channels
 * whose ParentId equals the row's Guid are included.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer.ArchiveStatistic;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsEntryDetailViewModel : BaseTableViewModel<ArchiveStatsEntryGridItem>
    {
        private ArchiveStatsTableItem _tableItem;

        public string Caption => _tableItem.ChannelTitle;

        public ArchiveStatsTableItem TableItem
        {
            get
            {
                return _tableItem;
            }
            set
            {
                _tableItem = value;
                // The field is assigned before the refresh because GetDataAsync reads _tableItem.
                // A new CancellationToken cannot be cancelled, so this refresh runs to completion.
                RefreshAsync(new CancellationToken());
            }
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            var items = new List<ArchiveStatsEntryGridItem>();
            foreach (var server in _tableItem.Servers)
            {
                foreach (var storage in server.Storages)
                {
                    // Only channel entries whose ParentId matches the aggregated row's Guid are
                    // included. A channel with no streams adds no rows.
                    foreach (var channel in storage.Channels.Where(x => x.ParentId == _tableItem.Guid))
                    {
                        foreach (var stream in channel.Streams)
                        {
                            // Every row gets the same device channel from the aggregated data, so
                            // all rows share one display title when that channel is present.
                            var item = new ArchiveStatsEntryGridItem(server, storage, channel, stream, _tableItem.AggregatedChannelData.Channel);
                            items.Add(item);
                        }
                    }
                }
            }
            // The list is built synchronously, and Task.FromResult only wraps the finished list.
            return await Task.FromResult(new GetDataResponse(items));
        }
    }
}

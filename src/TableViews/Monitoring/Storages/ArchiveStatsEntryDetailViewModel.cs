/*
 * Fills the detail grid from one storage table item, producing one row per StorageData entry in
 * key order. Assigning TableItem starts a refresh, and that refresh rebuilds the rows from the
 * item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class ArchiveStatsEntryDetailViewModel : BaseTableViewModel<ArchiveStatsEntryGridItem>
    {
        private StoragesTableItem _tableItem;

        public string Caption
        {
            get
            {
                // Throws if read before TableItem has been assigned.
                return _tableItem.Title;
            }
        }

        public StoragesTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                _tableItem = value;
                // The refresh starts without being awaited, so the setter returns before the rows
                // are rebuilt.
                RefreshAsync();
            }
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            List<ArchiveStatsEntryGridItem> items = new List<ArchiveStatsEntryGridItem>();

            // Sorting by key keeps the row order the same on every refresh, whatever order the
            // entries are stored in.
            foreach (var data in from x in _tableItem.StorageData orderby x.Key select x)
            {
                var item = new ArchiveStatsEntryGridItem(data.Value);
                items.Add(item);
            }

            // The rows are built synchronously and then wrapped in a completed task.
            return await Task.FromResult(new GetDataResponse(items));
        }
    }
}

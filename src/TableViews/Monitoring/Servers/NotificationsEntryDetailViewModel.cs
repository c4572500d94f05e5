/*
 * Builds the rows of the notifications grid for one server from a ServerStatus snapshot given at
 * construction. The constructor starts a refresh right away, and GetDataAsync merges the four
 * status collections into one sorted list of grid items.
 */
using CentralServer;
using Clt.DomainResources;
using Csc.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public sealed class NotificationsEntryDetailViewModel : BaseTableViewModel<NotificationsEntryGridItem>
    {
        #region Fields

        private readonly ServerStatus _status;
        private readonly ServersResourceTableItem _tableItem;

        #endregion Fields

        #region Constructors

        public NotificationsEntryDetailViewModel(ServersResourceTableItem item, ServerStatus status)
        {
            _tableItem = item;
            _status = status;
            RefreshAsync();
        }

        #endregion Constructors

        #region Public properties

        public string Caption
        {
            // Null when no table item was given, which leaves the dialog caption null as well.
            get { return _tableItem?.Title; }
        }

        #endregion Public properties

        #region Protected methods

        #region Overrides of BaseTableViewModel<NotificationsEntryGridItem>

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            var list = new List<NotificationsEntryGridItem>();
            // With no status the grid simply shows no rows.
            if (_status == null)
            {
                return await Task.FromResult(new GetDataResponse(list));
            }
            list.AddRange(_status.SyncStatuses.Select(notification => new NotificationsEntryGridItem(notification)));
            list.AddRange(_status.ExternalAuditSyncStatuses.Select(notification => new NotificationsEntryGridItem(notification)));
            list.AddRange(_status.VaHistoryExternalDbStatuses.Select(notification => new NotificationsEntryGridItem(notification)));
            list.AddRange(_status.CloudServiceStatuses.Select(notification => new NotificationsEntryGridItem(notification)));

            // Rows sort by time, then by the declaration order of the notification type, then by
            // operation; for two entries at the same time, a ServerSync row comes before a Cloud
            // row. Entries with no time come first, since null compares lowest among nullable
            // values.
            list = list.OrderBy(x => x.Time).ThenBy(x => x.NotificationType).ThenBy(x => x.Operation).ToList();

            return new GetDataResponse(list);
        }

        #endregion Overrides of BaseTableViewModel<NotificationsEntryGridItem>

        #endregion Protected methods
    }
}

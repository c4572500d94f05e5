/*
 * Builds the rows of the notification grid from the chosen channel's status. Setting TableItem
 * stores the channel and starts a refresh. That refresh, Caption and GetDataAsync all read the
 * stored item, so each needs TableItem set first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	public class NotificationsEntryDetailViewModel : BaseTableViewModel<NotificationsEntryGridItem>
	{
		private ChannelsTableItem _tableItem = null;

		public string Caption
		{
			get { return _tableItem.Title; }
		}


		public ChannelsTableItem TableItem
		{
			get { return _tableItem; }
			set
			{
				_tableItem = value;
				RefreshAsync();
			}
		}

		#region Overrides of BaseTableViewModel<NotificationsEntryGridItem>

		protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options,
			CancellationToken cancellationToken)
		{
			List<NotificationsEntryGridItem> items = new List<NotificationsEntryGridItem>();
			// A channel item made without a status has a null ChannelStatus, so the grid gets an
			// empty list. It does not get an error.
			if (_tableItem.ChannelStatus == null)
				return await Task.FromResult(new GetDataResponse(items));

			foreach (ChannelNotification notif in _tableItem.ChannelStatus.NotificationHistory)
			{
				// One row per history entry, in the order the status gives them.
				items.Add(new NotificationsEntryGridItem(notif));
			}

			return new GetDataResponse(items);
		}
		#endregion
	}
}

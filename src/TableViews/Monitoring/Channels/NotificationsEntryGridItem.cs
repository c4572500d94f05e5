using System;
using CentralServer;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	public class NotificationsEntryGridItem : TableItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationsEntryGridItem"/> class.
		/// </summary>
		/// <param name="notification">The notification.</param>
		public NotificationsEntryGridItem(ChannelNotification notification)
		{
			ChannelNotification = notification;
			// The server's numeric time is turned into a date and shifted to UI time.
			Time = notification.Time.DoubleToDate().FromServerToUiTime();
		}

		public ChannelNotification ChannelNotification { get; private set; }

		public DateTime? Time { get; private set; }
	}
}

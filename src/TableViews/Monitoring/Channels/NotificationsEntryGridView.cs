/*
 * Sets up the notification grid's four columns: time, substream id, error and info. Each column
 * reads one field of a NotificationsEntryGridItem. The constructor registers them through the
 * GridViewBinder chain, giving each a caption, a width, a value selector and a formatter.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using static Garvanex.Controls.UiGlobals;
using Csc.Resources;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	public class NotificationsEntryGridView : BaseTableView<NotificationsEntryGridItem>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationsEntryGridView"/> class.
		/// </summary>
		public NotificationsEntryGridView()
		{
			// The Time value has already been moved to UI time by the grid item, so here it is
			// only formatted. The error column sorts by display text with a string comparer. Its
			// rows therefore follow the formatted result text, not the numeric error code.
			GridViewBinder
				.AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, DateTime?>(
						 Garvanex.Shell.Properties.Resources.ChannelsTableView_Date_Caption, 200, x => x.Time)
					   .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
				.AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, int>(
						 Garvanex.Shell.Properties.Resources.ChannelsTableView_SubstreamId_Caption, 100, x => x.ChannelNotification.SubstreamId)
					   .FormatWith(Globals.Formatters.Default))
				.AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, int>(
						 Garvanex.Shell.Properties.Resources.ErrorCaption, 200, x => x.ChannelNotification.Error)
					   .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText)
					   .FormatWith(Globals.Formatters.ResultFormatter))
				.AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, string>(
						 Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_Informtion_Caption, 200, x => x.ChannelNotification.Info)
					   .FormatWith(Globals.Formatters.Default));
		}
	}
}

/*
 * Defines the grid for notification entries with four text columns: time, notification type,
 * operation and result. The rows are sorted newest first by time.
 */
using System;
using Garvanex.Controls.Grids;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class NotificationsEntryGridView : BaseTableView<NotificationsEntryGridItem>
    {
        public NotificationsEntryGridView()
        {
            // Operation is bound as object, so whatever enum value it holds goes through the enum
            // display-name formatter. Result is an int that is compared with the default string
            // comparer and shown through ResultFormatter.
            GridViewBinder
                .AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, DateTime?>(
                        Properties.Resources.ChannelsTableView_Date_Caption, 200,
                        x => x.Time)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))

                .AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, NotificationsEntryGridItem.ServerMonitoringNotificationType>(
                        Properties.Resources.ServersTableView_Type_Caption, 100,
                        x => x.NotificationType)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))

                .AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, object>(
                        Properties.Resources.ServersTableView_Operation_Caption, 100,
                        x => x.Operation)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))

                .AddColumn(c => c.NewTextColumn<NotificationsEntryGridItem, int>(
                        Properties.Resources.ServersTableView_Result_Caption, 200,
                        x => x.Result)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                    .FormatWith(Globals.Formatters.ResultFormatter));

            // This runs after the AddColumn chain so that the Time column already exists when it
            // is looked up by its expression.
            GridViewBinder.GetColumn<NotificationsEntryGridItem, DateTime?>(x => x.Time).SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }
    }
}

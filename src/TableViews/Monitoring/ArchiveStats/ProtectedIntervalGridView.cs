/*
 * Defines the columns of the protected-interval grid over ProtectedIntervalGridItem rows, using
 * the base table view's column binder. There is an icon column, then columns for channel, server,
 * status, begin and end dates, duration and information. Each column is tied to an item property
 * through a selector, and some columns are given formatters and display-text sorting.
 */
using System;
using Garvanex.Controls.Grids;
using static Garvanex.Controls.UiGlobals;
using Csc.Data;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ProtectedIntervalGridView: BaseTableView<ProtectedIntervalGridItem>
    {
        /// <summary>
        /// Columns are added in display order, so reordering these calls reorders the grid.
        /// </summary>
        public ProtectedIntervalGridView()
        {
            // The icon column is 30 wide, fixed and left out of search. The server column stores
            // the int ServerId but shows it through the resource display-name formatter, and it
            // sorts by that shown text, so servers sort by name and not by id. Status uses enum
            // display names. The information column formats DisplayError through the result
            // formatter and also sorts by its text.
            GridViewBinder.AddColumn(c => c.NewColumn<ProtectedIntervalGridItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw()
                    .SetFixedWidth()
                    .Search(false))
            .AddColumn(c => c.NewTextColumn<ProtectedIntervalGridItem, string>(Resources.ArchiveStatsTableView_Channel_FieldName, 200, x => x.ChannelTitle)
                    .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
            .AddColumn(c => c.NewTextColumn<ProtectedIntervalGridItem, int>(Resources.ArchiveStatsEntryDetailView_Server_FieldCaption, 200, x => x.ServerId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
            .AddColumn(c => c.NewTextColumn<ProtectedIntervalGridItem, ProtectedIntervalItemState?>("Status", 200, x => x.DisplayState)
                    .FormatWith(FormaterCollection.EnumDisplayNameFormatter))
            .AddColumn(c => c.NewColumn<ProtectedIntervalGridItem, DateTime?>(Resources.ArchiveStatsEntryDetailView_BeginDate_FieldCaption, 200, x => x.StartTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
            .AddColumn(c => c.NewColumn<ProtectedIntervalGridItem, DateTime?>(Resources.ArchiveStatsEntryDetailView_EndDate_FieldCaption, 200, x => x.EndTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
            .AddColumn(c => c.NewColumn<ProtectedIntervalGridItem, TimeSpan?>(Resources.ArchiveStatsEntryDetailView_Duration_FieldCaption, 200, x => x.Duration)
                    .FormatWith(Globals.Formatters.TimespanFormatter))
            .AddColumn(c => c.NewTextColumn<ProtectedIntervalGridItem, int?>(Resources.ArchiveStatsEntryDetailView_Information_FieldName, 200, x => x.DisplayError)
                            .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                            .FormatWith(Globals.Formatters.ResultFormatter));
        }
    }
}

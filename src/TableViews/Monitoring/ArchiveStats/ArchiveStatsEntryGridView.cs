/*
 * Sets up the columns of the per-stream archive grid that the detail dialog shows. Each column
 * binds to one property of ArchiveStatsEntryGridItem and is given a caption, a width and a
 * formatter. Some columns also get a sort comparer or an alignment. The columns are added in a
 * fixed chain in the constructor, so the order of AddColumn calls sets the order of the columns.
 * Null values in the nullable columns come from the item's rule that zero or invalid source values
 * are left unset.
 */
using System;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// The grid has no state of its own, and rows come from the view model that the detail view
    /// assigns to it.
    /// </summary>
    public class ArchiveStatsEntryGridView : BaseTableView<ArchiveStatsEntryGridItem>
    {
        /// <summary>
        /// The first column is the row icon, 30 wide and fixed in width. Its image type is rendered
        /// as HTML and it is left out of search. The channel and server columns sort by their
        /// displayed text with the default string comparer. This means the numeric server id is
        /// ordered by its formatted display name, not by number.
        /// </summary>
        public ArchiveStatsEntryGridView()
        {
            // Begin, end and status times share the general date-time formatter. Duration is the
            // span from begin to end, and DataDuration is the server-reported length of the data.
            // Both use the timespan formatter. Data size, size per day and protected size are
            // narrower columns of width 100, formatted as binary byte sizes and aligned near. The
            // error code column uses the result formatter and sorts by display text, so its rows
            // are ordered by the message shown. The stream type column shows the enum's display
            // name.
            GridViewBinder
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, ImageType>(
                        GridColumnType.Icon,
                        null,
                        30,
                        x => x.ImageType)
                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw()
                        .SetFixedWidth()
                        .Search(false))
                .AddColumn(
                    c => c.NewTextColumn<ArchiveStatsEntryGridItem, string>(
                        Resources.ArchiveStatsTableView_Channel_FieldName,
                        200,
                        x => x.ChannelTitle)
                        .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(
                    c => c.NewTextColumn<ArchiveStatsEntryGridItem, int>(
                        Resources.ArchiveStatsEntryDetailView_Server_FieldCaption,
                        200,
                        x => x.ServerId)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(
                    c => c.NewTextColumn<ArchiveStatsEntryGridItem, string>(
                        Resources.ArchiveStatsEntryDetailView_Storage_FieldCaption,
                        200,
                        x => x.StoragePath))
                .AddColumn(
                    c => c.NewTextColumn<ArchiveStatsEntryGridItem, RecordingStreamTypes>(
                        Resources.ArchiveStatsEntryDetailView_StreamType_FieldCaption,
                        200,
                        x => x.RecordingStreamType)
                        .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, DateTime?>(
                        Resources.ArchiveStatsEntryDetailView_BeginDate_FieldCaption,
                        200,
                        x => x.BeginTime)
                        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, DateTime?>(
                        Resources.ArchiveStatsEntryDetailView_EndDate_FieldCaption,
                        200,
                        x => x.EndTime)
                        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, TimeSpan?>(
                        Resources.ArchiveStatsEntryDetailView_Duration_FieldCaption,
                        200,
                        x => x.Duration)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                       .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, TimeSpan?>(
                        Resources.ArchiveStatsTableView_DataDuration_FieldName,
                        200,
                        x => x.DataDuration)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, long?>(
                        Resources.ArchiveStatsEntryDetailView_DataSize_FieldCaption,
                        100,
                        x => x.DataSize)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, long?>(
                        Resources.ArchiveStatsEntryDetailView_DataSizePerDay_FieldCaption,
                        100,
                        x => x.DataSizePerDay)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, TimeSpan?>(
                        Resources.ArchiveStatsEntryDetailView_ProtectedInterval_FieldCaption,
                        200,
                        x => x.ProtectedInterval)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, long?>(
                        Resources.ArchiveStatsEntryDetailView_ProtectedDataSize_FieldCaption,
                        100,
                        x => x.ProtectedDataSize)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .AddColumn(
                    c => c.NewColumn<ArchiveStatsEntryGridItem, DateTime?>(
                        Resources.ArchiveStatsEntryDetailView_StatusUpdateTime_FieldName,
                        200,
                        x => x.StatusTime)
                        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(
                    c => c.NewTextColumn<ArchiveStatsEntryGridItem, int>(
                        Resources.ArchiveStatsEntryDetailView_Information_FieldName,
                        200,
                        x => x.ErrorCode)
                        .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText)
                        .FormatWith(Globals.Formatters.ResultFormatter));
        }
    }
}

/*
 * Defines the column layout of a grid that lists archive statistics entries, one row per
 * ArchiveStatsEntryGridItem. All setup happens in the constructor, which chains AddColumn calls on
 * GridViewBinder; each call binds one item property to a caption from Resources, a width and a
 * formatter that turns the raw value into display text.
 */
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// Table view typed to ArchiveStatsEntryGridItem, so every column selector below reads a
    /// property of that item type.
    /// </summary>
    public class ArchiveStatsEntryGridView : BaseTableView<ArchiveStatsEntryGridItem>
    {
        /// <summary>
        /// Columns are registered once, when the view is constructed; changing a caption, width or
        /// formatter means editing this chain.
        /// </summary>
        public ArchiveStatsEntryGridView()
        {
            // The first column has no caption and a width of 30, draws the image type as HTML,
            // keeps a fixed width and is left out of search. Stream type goes through the enum
            // display-name formatter. Begin and end times use the general date-time formatter,
            // while both durations and the protected interval use the timespan formatter. The
            // three byte-size columns use the binary bytes formatter at width 100 and are aligned
            // Near, which in a left-to-right layout means left.
            GridViewBinder
                .AddColumn(
                    c =>
                    c.NewColumn<ArchiveStatsEntryGridItem, Csc.Data.ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw()
                        .SetFixedWidth()
                        .Search(false))
                .AddColumn(
                    c =>
                    c.NewTextColumn<ArchiveStatsEntryGridItem, CentralServer.RecordingStreamTypes>(Resources.ArchiveStatsEntryDetailView_StreamType_FieldCaption, 200, x => x.RecordingStreamType)
                        .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_BeginDate_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.BeginTime)
                        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_EndDate_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.EndTime)
                        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_Duration_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.Duration)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsTableView_DataDuration_FieldName, 200, (ArchiveStatsEntryGridItem x) => x.DataDuration)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_DataSize_FieldCaption, 100, (ArchiveStatsEntryGridItem x) => x.DataSize)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_DataSizePerDay_FieldCaption, 100, (ArchiveStatsEntryGridItem x) => x.DataSizePerDay)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_ProtectedInterval_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.ProtectedInterval)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ArchiveStatsEntryDetailView_ProtectedDataSize_FieldCaption, 100, (ArchiveStatsEntryGridItem x) => x.ProtectedDataSize)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near));
        }
    }
}

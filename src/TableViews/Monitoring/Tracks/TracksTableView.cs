/*
 * Defines the grid for the tracks monitoring table, with one column per TracksTableItem property.
 * Each column is bound by a selector lambda and configured through a fluent chain on
 * GridViewBinder. Most columns pass values through shared formatters and export their display
 * text, so exported output matches the screen. The prerecording-time column pairs a local
 * formatter, which flags negative spans with an asterisk, with a local comparer that sorts by
 * absolute duration. The replication-source column is allowed only when the channel replication
 * feature is present.
 */
using System;
using System.Collections;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Tools.Formatters;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    public class TracksTableView : TableView<TracksTableItem, TracksTableViewModel>
    {   
        /// <summary>
        /// Columns are added in display order in one chain. The Channel column shows ids as
        /// resource display names and sorts by that text, so rows are ordered by name rather than
        /// by numeric id. Server, Device and replication ids go through FormatAsHtmlResource. The
        /// storage column passes the same StorageChannel object type to both the HTML cell
        /// formatter and the text export formatter, so screen and export resolve the id the same
        /// way.
        /// </summary>
        public TracksTableView()
        {
            // The icon column has no caption and a fixed width, and it cannot be moved. It is
            // excluded from search and printing, and it sorts and groups on the ImageType field.
            GridViewBinder.AddColumn(c => c.NewColumn<TracksTableItem, ImageType>(GridColumnType.Image, Resources.IconColumn_Caption, 30, x => x.ImageType)
                    .HideCaption()
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw()
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => x.GridColumn.OptionsColumn.Printable = DefaultBoolean.False)
                    .Do(x => x.GridColumn.FieldNameSortGroup = nameof(TracksTableItem.ImageType))
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, int>(Resources.TracksTableView_Channel_Column, 200, x => x.ChannelId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, RecordingStreamTypes>(Resources.TracksTableView_Stream_type_Column, 100, x => x.RecordingStreamType)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, TableItemStatus>(Resources.TracksTableView_Status_Column, 100, x => x.Status)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, int>(Resources.TracksTableView_Server_Column, 200, x => x.ServerId).FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.TracksTableView_Device_Column, 200, x => x.DeviceId).FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<TracksTableItem, DateTime?>(Resources.TracksTableView_Status_time_Column, 100, x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.TracksTableView_Recording_storage_Column, 200, x => x.RecordingStorageId)
                    .FormatAsHtml()
                    .FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CSObjectTypes.StorageChannel.ToString())
                    .TextExportWith(Globals.Formatters.CsObjectFormatter, CSObjectTypes.StorageChannel.ToString()))
                .AddColumn(c => c.NewColumn<TracksTableItem, string>(Resources.TracksTableView_Recording_directory_Column, 200, x => x.RecordingDirectory)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, DateTime?>(Resources.TracksTableView_LastRecordingTime_Column, 200, x => x.LastRecordingTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.TracksTableView_Information_Column, 200, x => x.RecordingError)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, TimeSpan?>(Resources.TracksTableView_Prerecording_time_Column, 100, x => x.PrerecordingTime)
                    .FormatWith(new DelegateFormatter(TimeSpanFormatterDelegateMs))
                    .CompareWith(new PrerecordingTimeComparer(), ColumnSortMode.Value))
                .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.ChannelsTableView_ReplicationSourceTitleColumn_Caption, 200, x => x.ReplicationSourceId)
                    .FormatAsHtmlResource()
                    .SetAllowed(Globals.Features.Contains(Feature.ChannelReplication)));
        }

        /// <summary>
        /// Formats PrerecordingTime cells. Null gives null, a non-TimeSpan value falls back to
        /// ToString, and a TimeSpan is written as days.hours:minutes:seconds.milliseconds; for 1500
        /// ms the result is "0.0:00:01.500".
        /// </summary>
        private static string TimeSpanFormatterDelegateMs(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            TimeSpan ts;
            if (arg is TimeSpan)
            {
                ts = (TimeSpan)arg;
            }
            else
            {
                return arg.ToString();
            }
            
            // A negative span, stored when the server reports a negative prerecording time, gets a
            // leading asterisk. For -1500 ms the text is "*" followed by the formatted span.
            return (ts < TimeSpan.Zero ? "*" : "") + ts.ToString(@"d\.h\:mm\:ss\.fff");
        }

        /// <summary>
        /// Sort order for the prerecording column compares magnitudes, so asterisk-marked negative
        /// values fall among positive ones by size.
        /// </summary>
        private class PrerecordingTimeComparer : IComparer
        {
            public int Compare(object a, object b)
            {
                // Covers two nulls and two boxed TimeSpans of equal value.
                if (object.Equals(a, b))
                {
                    return 0;
                }

                // A null sorts before any value.
                if (a == null)
                {
                    return -1;
                }

                if (b == null)
                {
                    return 1;
                }

                // Non-null arguments are cast to TimeSpan, so the column must hold only TimeSpan
                // values. Absolute ticks compare -3 s against 2 s as 3 s against 2 s, which places
                // -3 s after 2 s; -2 s compares equal to 2 s.
                var ta = Math.Abs(((TimeSpan)a).Ticks);
                var tb = Math.Abs(((TimeSpan)b).Ticks);
                return ta.CompareTo(tb);
            }
        }
    }
}

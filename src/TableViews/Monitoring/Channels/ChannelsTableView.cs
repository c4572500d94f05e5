/*
 * Configures a read-only monitoring grid whose rows are ChannelsTableItem objects, through a
 * fluent column builder called in the constructor. Each AddColumn call takes a resource caption, a
 * width and a selector that reads an item property, then adds formatting, alignment, comparers and
 * export settings. Data moves in one direction: a row's property is read by the selector, turned
 * into display text by a formatter, and sorted either by that text or by a comparer or field named
 * here. The view declares no state of its own, and every setting is fixed once construction
 * finishes.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows;
using ImageCodec = Clt.ImageCodec;


namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
    /// <summary>
    /// Pairs the grid's row type, ChannelsTableItem, with ChannelsTableViewModel through the
    /// generic TableView base. GridViewBinder is not declared in this class, so it must come from
    /// that base. The class adds only a constructor. Any new column must therefore be added to one
    /// of the two chains in the constructor, and its selector must point at a property or nested
    /// property of ChannelsTableItem. Otherwise the generic builder calls will not compile, because
    /// each one is typed on the item's property type.
    /// </summary>
    public class ChannelsTableView
        : TableView<ChannelsTableItem, ChannelsTableViewModel>
    {
        /// <summary>
        /// Sets up every column once, when the view is created, before any row is bound. The same
        /// builder receives two separate statement chains. The first starts with the resource
        /// columns and covers status, server, device and the main stream. The second covers
        /// substream, recording, storage, network, error and AnalyticStatus columns. Captions come
        /// from Resources, and widths are given directly as 100 or 200. Most columns that show
        /// formatted values also set ExportMode to DisplayText. With that setting, an exported cell
        /// holds the formatter's text rather than the raw enum, number or nullable value behind it.
        /// </summary>
        public ChannelsTableView()
        {
            // Adds the resource columns for DatabaseType.Csc first, then the status, server,
            // device and main-stream columns. ServerId and DeviceId are integers rendered through
            // FormatAsHtmlResource; the server column is sorted with DefaultStringComparer. The
            // video-lost column shows VideoLostDurationString but sets FieldNameSortGroup to
            // VideoLostDuration, so sorting and grouping use the underlying duration. As text, a
            // value starting with "10" would sort before one starting with "9". The resolution
            // column uses ResolutionComparer with ColumnSortMode.Value, so rows are ordered by the
            // stored resolution, not its formatted string. Bitrate and FPS are right-aligned
            // (Far).
            GridViewBinder
                .AddResourceColumns<ChannelsTableItem>(DatabaseType.Csc)
                .AddColumn(b => b
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status, null)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_ServerTitleColumn_Caption, 200, x => x.ServerId, null)
                    .FormatAsHtmlResource()
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                )
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.ChannelsTableView_Monitoring_DeviceTitleColumn_Caption, 200, x => x.DeviceId, null).FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn(Resources.ChannelsTableView_Monitoring_StatusTimeColumn_Caption, 100, x => x.StatusTime, null).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.ChannelsTableView_Monitoring_VideoLostDurationColumn_Caption, 100, x => x.VideoLostDurationString, null).Do(b => b.GridColumn.FieldNameSortGroup = nameof(ChannelsTableItem.VideoLostDuration)))
                .AddColumn(c => c.NewColumn(Resources.ChannelsTableView_Monitoring_StreamBitrateColumn_Caption, 100, x => x.StreamBitrate).FormatWith(Globals.Formatters.Default).AlignText(DevExpress.Utils.HorzAlignment.Far, true))
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_StreamFpsColumn_Caption, 100, x => x.StreamFps, null)
                    .FormatWith(Globals.Formatters.FpsFormatter)
                    .AlignText(DevExpress.Utils.HorzAlignment.Far, true)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_StreamResolutionColumn_Caption, 100, x => x.MainStreamVideoResolution, null)
                    .FormatWith(Globals.Formatters.ResolutionFormatter)
                    .Sort()
                    .CompareWith(UiGlobals.Comparers.ResolutionComparer, ColumnSortMode.Value)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_StreamCodecColumn_Caption, 100, x => x.MainStreamCodec, null)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                );

            // Repeats the main-stream pattern for the substream, including the duration-based sort
            // field and the resolution comparer. It then adds availability (Percent2Formatter),
            // recording, model, motion mode, GOP and cache-size columns. Cache size is formatted
            // with BinaryBytesFormatter and, unlike the other numeric columns, is aligned Near.
            // The three storage columns render HTML through CsObjectHtmlFormatter for display.
            // TextExportWith gives them CsObjectFormatter for export, so exported cells hold plain
            // text. Both formatters receive CSObjectTypes.Storage as a string, marking the ID as a
            // storage object. Result-code columns pair ResultFormatter with DefaultStringComparer.
            // Several selectors read through ChannelNotification or AnalyticStatus, so those
            // columns depend on the nested objects each row carries.
            GridViewBinder
                .AddColumn(c => c.NewColumn(Resources.ChannelsTableView_Monitoring_SubStreamVideoLostDurationColumn_Caption, 100, x => x.SubStreamVideoLostDurationString).Do(b => b.GridColumn.FieldNameSortGroup = nameof(ChannelsTableItem.SubStreamVideoLostDuration)))
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_SubstreamBitrateColumn_Caption, 100, x => x.SubstreamBitrate, null)
                    .FormatWith(Globals.Formatters.Default)
                    .AlignText(DevExpress.Utils.HorzAlignment.Far, true)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_SubstreamFpsColumn_Caption, 100, x => x.SubstreamFps, null)
                    .FormatWith(Globals.Formatters.FpsFormatter)
                    .AlignText(DevExpress.Utils.HorzAlignment.Far, true)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_SubstreamResolutionColumn_Caption, 100, x => x.SubStreamVideoResolution, null)
                    .FormatWith(Globals.Formatters.ResolutionFormatter)
                    .Sort()
                    .CompareWith(UiGlobals.Comparers.ResolutionComparer, ColumnSortMode.Value)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_SubstreamCodecColumn_Caption, 100, x => x.SubstreamCodec, null)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_AvailablityColumn_Caption, 100, x => x.Availability, null)
                    .FormatWith(Globals.Formatters.Percent2Formatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewColumn(Resources.ChannelsTableView_Monitoring_RecordingStatusColumn_Caption, 200, x => x.RecordingStatus).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c
                    .NewTextColumn(Resources.ChannelsTableView_Monitoring_RecordingErrorColumn_Caption, 200, x => x.RecordingError, null)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewColumn(Resources.ChannelsTableView_Monitoring_Informtion_Caption, 200, x => x.Information).CompareWith(UiGlobals.Comparers.DefaultStringComparer))

                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.DeviceModelColumn_Caption, 200, x => x.ModelId, null).FormatWith(Globals.Formatters.DeviceModelDisplayNameFormatter).FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, MotionDetectorModes?>(Resources.MotionDetectionModeColumn_Caption, 200, x => x.MotionDetectorMode, null).FormatWith(Globals.Formatters.MotionDetectionModeFormatter).FormatAsText())

                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.MainStreamGopSize_Caption, 200, x => x.MainStreamGopSize, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.SubStreamGopSize_Caption, 200, x => x.SubStreamGopSize, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, long?>(Resources.FrameCacheSize_Caption, 200, x => x.FrameCacheSize, null).FormatWith(Globals.Formatters.BinaryBytesFormatter).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Near))

                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_MainStreamStorage, 200, x => x.MainStorageId, null).FormatAsHtml().FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CSObjectTypes.Storage.ToString()).TextExportWith(Globals.Formatters.CsObjectFormatter, CSObjectTypes.Storage.ToString()))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_SubStreamStorage, 200, x => x.SubStreamStorageId, null).FormatAsHtml().FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CSObjectTypes.Storage.ToString()).TextExportWith(Globals.Formatters.CsObjectFormatter, CSObjectTypes.Storage.ToString()))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_EdgeStreamStorage, 200, x => x.EdgeStreamStorageId, null).FormatAsHtml().FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CSObjectTypes.Storage.ToString()).TextExportWith(Globals.Formatters.CsObjectFormatter, CSObjectTypes.Storage.ToString()))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, string>(Resources.ChannelsTableView_HostColumn_Caption, 200, x => x.Host, null).FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.ChannelsTableView_PortColumn_Caption, 100, x => x.Port, null).AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn(Resources.ErrorDateTimeCaption, 200, x => x.ChannelNotification.Time, null).FormatWith(Globals.Formatters.ServerToUiDoubleDateTimeFormatter))
                .AddColumn(c => c.NewTextColumn(Resources.ErrorCaption, 200, x => x.ChannelNotification.Error, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer).FormatWith(Globals.Formatters.ResultFormatter))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_MainStreamJitter, 100, x => x.MainStreamJitterMs, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_SubStreamJitter, 100, x => x.SubStreamJitterMs, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, bool?>(Resources.TableColumn_Audio, 100, x => x.IsAudioReceived, null).FormatWith(Globals.Formatters.YesNoFormatter).FormatAsText())

                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, bool?>(Resources.TableColumn_VA_enabled, 100, x => x.AnalyticStatus.Enabled, null).FormatWith(Globals.Formatters.YesNoFormatter).FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_detector_result, 200, x => x.AnalyticStatus.DetectorResult, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer).FormatWith(Globals.Formatters.ResultFormatter))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, string>(Resources.TableColumn_VA_device, 200, x => x.AnalyticStatus.DetectorDevice, null).FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_requested_detection_rate, 100, x => x.AnalyticStatus.RequestedDetectionRate, null).FormatWith(Globals.Formatters.FpsFormatter).AlignText(DevExpress.Utils.HorzAlignment.Far).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_actual_detection_rate, 100, x => x.AnalyticStatus.ActualDetectionRate, null).FormatWith(Globals.Formatters.FpsFormatter).AlignText(DevExpress.Utils.HorzAlignment.Far).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_average_detection_time, 100, x => x.AnalyticStatus.AverageDetectionTime, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_average_processing_time, 100, x => x.AnalyticStatus.AverageProcessingTime, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, uint?>(Resources.TableColumn_VA_processed_frame_count, 100, x => x.AnalyticStatus.ProcessedFrameCount, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, uint?>(Resources.TableColumn_VA_skipped_frame_count, 100, x => x.AnalyticStatus.SkippedFrameCount, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, double?>(Resources.TableColumn_VA_processed_frame_rate, 100, x => x.AnalyticStatus.ProcessedFrameRate, null).FormatWith(Globals.Formatters.FpsFormatter).AlignText(DevExpress.Utils.HorzAlignment.Far).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, double?>(Resources.TableColumn_VA_skipped_frame_rate, 100, x => x.AnalyticStatus.SkippedFrameRate, null).FormatWith(Globals.Formatters.FpsFormatter).AlignText(DevExpress.Utils.HorzAlignment.Far).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, double?>(Resources.TableColumn_VA_detected_frame_rate, 100, x => x.AnalyticStatus.DetectedFrameRate, null).FormatWith(Globals.Formatters.FpsFormatter).AlignText(DevExpress.Utils.HorzAlignment.Far).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_decoder_result, 200, x => x.AnalyticStatus.DecoderResult, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer).FormatWith(Globals.Formatters.ResultFormatter))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, string>(Resources.TableColumn_VA_decoder_device, 200, x => x.AnalyticStatus.DecoderDevice, null).FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, ImageCodec?>(Resources.TableColumn_VA_codec, 100, x => x.AnalyticStatus.DecoderImageType, null).FormatWith(Globals.Formatters.EnumDisplayNameFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Resources.TableColumn_VA_average_decoding_time, 100, x => x.AnalyticStatus.AverageDecodingTime, null).FormatWith(Globals.Formatters.Default).FormatAsText().AlignText(DevExpress.Utils.HorzAlignment.Far))
                ;
        }
    }
}

/*
 * Sets up the channels grid in its constructor as one fluent chain of columns, each bound to a
 * property of ChannelsTableItem. Most ID properties are rendered by the HTML resource formatter,
 * so the cell shows the referenced object rather than the number. The storage columns use a
 * storage-typed object formatter for display and a separate text formatter for export. Some
 * columns are allowed only when a licensed feature is present, and the server column sorts by its
 * displayed text. Row data and commands come from ChannelsTableViewModel through the generic
 * TableView base.
 */
using System.Diagnostics.CodeAnalysis;
namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
    /// <summary>
    /// The suppression covers the constructor's single long expression, which adds each column in
    /// turn.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code is simple.")]
    public class ChannelsTableView : TableView<ChannelsTableItem, ChannelsTableViewModel>
    {
        /// <summary>
        /// Column order on screen follows the order of the AddColumn calls, after the base resource
        /// columns. Most columns are 200 wide; Port is 100 and the enabled flag is 75.
        /// </summary>
        public ChannelsTableView()
        {
            // The server column is allowed only with MultipleServers and compares by display text
            // through the default string comparer, so it sorts by name and not by the numeric
            // ServerId. The replication source column needs Replication and the data source column
            // needs DataSources. Port is right-aligned. The two enabled-state columns both use
            // EnabledDisabledFormatter; the video analytics one receives null when no analytics
            // flag is set. Model ID and motion mode are turned into text by their own formatters,
            // and the three storage columns pass the Storage object type name to both formatters.
            GridViewBinder.AddResourceColumns<ChannelsTableItem>()

                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_DeviceNameColumn_Caption,
                    200, x => x.DeviceId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_ServerTitleColumn_Caption,
                    200, x => x.ServerId)
                    .FormatAsHtmlResource()
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText)
                    .SetAllowed(Globals.Features.Contains(Csc.Data.Feature.MultipleServers)))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, string>(Properties.Resources.ChannelsTableView_HostColumn_Caption,
                    200, x => x.Host)
                        .FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_PortColumn_Caption,
                    100, x => x.Port)
                    .AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c.NewColumn<ChannelsTableItem, bool?>(Garvanex.Controls.Grids.Helpers.GridColumnType.Boolean,
                        Properties.Resources.ChannelsTableView_IsEnabledColumn_Caption,
                        75, x => x.IsEnabled)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near)
                        .FormatWith(Globals.Formatters.EnabledDisabledFormatter))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_RecordingConfiguration_Caption,
                    200, x => x.RecordingGroupId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_SubstreamRecordingConfiguration_Caption,
                    200, x => x.SubstreamRecordingGroupId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_EdgeRecordingConfiguration_Caption,
                        200, x => x.EdgeStreamRecordingGroupId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.TableColumn_MainStreamStorage,
                        200, x => x.MainStorageId)
                    .FormatAsHtml()
                    .FormatWith(Globals.Formatters.CsObjectHtmlFormatter, 
                        CentralServer.CSObjectTypes.Storage.ToString())
                    .TextExportWith(Globals.Formatters.CsObjectFormatter, 
                        CentralServer.CSObjectTypes.Storage.ToString()))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.TableColumn_SubStreamStorage,
                        200, x => x.SubStreamStorageId)
                    .FormatAsHtml()
                    .FormatWith(Globals.Formatters.CsObjectHtmlFormatter, 
                        CentralServer.CSObjectTypes.Storage.ToString())
                    .TextExportWith(Globals.Formatters.CsObjectFormatter, 
                        CentralServer.CSObjectTypes.Storage.ToString()))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.TableColumn_EdgeStreamStorage,
                        200, x => x.EdgeStreamStorageId)
                    .FormatAsHtml()
                    .FormatWith(Globals.Formatters.CsObjectHtmlFormatter, 
                        CentralServer.CSObjectTypes.Storage.ToString())
                    .TextExportWith(Globals.Formatters.CsObjectFormatter, 
                        CentralServer.CSObjectTypes.Storage.ToString()))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.ChannelsTableView_ReplicationSourceTitleColumn_Caption,
                        200, x => x.ReplicationSourceId)
                    .FormatAsHtmlResource()
                    .SetAllowed(Globals.Features.Contains(Csc.Data.Feature.Replication)))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.Table_DataSourceColumn_Caption,
                        200, x => x.DataSourceId)
                    .FormatAsHtmlResource()
                    .SetAllowed(Globals.Features.Contains(Csc.Data.Feature.DataSources)))
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.Table_AudioSourceColumn_Caption,
                        200, x => x.AudioSourceId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, int?>(Properties.Resources.DeviceModelColumn_Caption,
                        200, x => x.ModelId)
                    .FormatWith(Globals.Formatters.DeviceModelDisplayNameFormatter)
                    .FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, CentralServer.MotionDetectorModes?>(Properties.Resources.MotionDetectionModeColumn_Caption,
                        200, x => x.MotionDetectorMode)
                    .FormatWith(Globals.Formatters.MotionDetectionModeFormatter)
                    .FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, bool?>(Properties.Resources.VaColumn_Caption,
                        200, x => x.VideoAnalytics)
                    .FormatWith(Globals.Formatters.EnabledDisabledFormatter)
                    .FormatAsText())
                .AddColumn(c => c.NewTextColumn<ChannelsTableItem, string>(Properties.Resources.ChannelsTableView_SourceGuid_Caption,
                        200, x => x.SourceGuid)
                    .FormatAsText());
        }
    } // class ChannelsTableView
} // namespace Csc.Shell.Views.TableViews.Configuration.Channels

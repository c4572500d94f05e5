/*
 * Builds the grid for a monitoring table of storages. The constructor registers one column per
 * StoragesTableItem property with the inherited GridViewBinder, one AddColumn call each. Each call
 * gets a lambda that builds its column through a fluent chain: NewColumn or NewTextColumn takes
 * the caption resource, width and bound property, and later calls attach formatters, comparers,
 * alignment and raw GridColumn settings through Do. The class holds no state of its own and
 * overrides nothing, so its data reaches the grid through the TableView base and
 * StoragesTableViewModel.
 */
using System;
using System.Web;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;
using Resources=Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// The type arguments tie every column lambda below to StoragesTableItem, so a property renamed
    /// or retyped there breaks these bindings at compile time.
    /// </summary>
    public class StoragesTableView : TableView<StoragesTableItem, StoragesTableViewModel>
    {
        /// <summary>
        /// All columns are set up here, so the column set and the ShowIds choice are fixed once an
        /// instance is constructed.
        /// </summary>
        public StoragesTableView()
        {
            // Narrow, fixed-width icon column with a hidden caption that renders the ImageType
            // through an HTML formatter. It is left out of printing and search, and it sorts and
            // groups by the ObjectType field instead of by the image value.
            GridViewBinder.AddColumn(g => g.NewColumn<StoragesTableItem, ImageType>(GridColumnType.ExpandCollapseButton,Resources.IconColumn_Caption, 30, x => x.ImageType)
                .HideCaption().FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw().SetFixedWidth().Search(false).Do(x=>x.GridColumn.OptionsColumn.Printable = DefaultBoolean.False).Do(x=>x.GridColumn.FieldNameSortGroup="ObjectType").Do(x=>x.GridColumn.OptionsColumn.AllowMove=false));

            // Title uses the shared string comparer for ordering. Like the icon and Id columns,
            // the user cannot move it.
            GridViewBinder.AddColumn(g => g.NewColumn<StoragesTableItem, String>(Resources.StoragesTableView_Title_Column, 200, x => x.Title)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer).Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            // The ShowIds setting is read once, when this line runs, and passed to SetAllowed, so
            // changing the setting afterwards does not affect a view that already exists.
            GridViewBinder.AddColumn(g => g.NewColumn<StoragesTableItem, int>(Resources.StoragesTableView_Id_Column, 75, x => x.Id)
                .FormatWith(Globals.Formatters.IdFormatter).SetAllowed(Settings.Default.ShowIds).Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            // Status is an enum shown through its display name. ExportMode DisplayText makes
            // exports carry that formatted text rather than the raw enum value.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, TableItemStatus>(Resources.StoragesTableView_Status_Column, 100, x => x.Status)
                .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter).Do(x=>x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            // Binds the numeric ServerId but formats it as an HTML resource, so the cell does not
            // show the bare number.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem,int>(Resources.StoragesTableView_Server_Column, 200, x => x.ServerId).FormatAsHtmlResource());
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, DateTime?>(Resources.StoragesTableView_Status_update_time_Column, 100, x => x.StatusTime)
                .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            // Path sorts with the same comparer as Title and exports its displayed text.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, String>(Resources.StoragesTableView_Path_Column, 200, x => x.Path).CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            // A nullable bool rendered by the yes/no formatter, left-aligned like the space
            // columns after it.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, bool?>(Resources.StoragesTableView_Encrypted_Column, 200, x => x.IsEncrypted)
                .FormatWith(Globals.Formatters.YesNoFormatter).AlignText(HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            // Free, used and total space are nullable byte counts that share the binary bytes
            // formatter. The free ratio is a Single passed to the percent formatter.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, Int64?>(Resources.StoragesTableView_Free_space_Column, 100, x => x.FreeSpace)
                .FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, Single?>(Resources.StoragesTableView_Free_space_percent_Column, 100, x => x.FreeSpaceRatio)
                .FormatWith(Globals.Formatters.PercentFormatter).AlignText(HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, Int64?>(Resources.StoragesTableView_Used_space_Column, 100, x => x.UsedSpace)
                .FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, Int64?>(Resources.StoragesTableView_Total_space_Column, 100, x => x.TotalSpace)
                .FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));

            // Disk queue length is visible by default and gets the "0.0000" format string. The
            // latency columns that follow are marked Hide() and pass a resource format string
            // instead.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.TableColumn_DiskQueueLength, 100, x => x.DiskQueueLength)
                .FormatWith(Globals.Formatters.GenericFormatter, "0.0000").FormatAsNumeric());

            // The past-minute and past-day recording lag columns bind to separate properties but
            // share one seconds format resource.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Recording_latency, 100, x => x.MaxRecordingLagPastMinute)
                .FormatWith(Globals.Formatters.GenericFormatter, Resources.StoragesTableView_ValueInSeondsFormat).FormatAsNumeric().Hide());

            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Recording_latency_24H, 100, x => x.MaxRecordingLagPastDay)
                .FormatWith(Globals.Formatters.GenericFormatter, Resources.StoragesTableView_ValueInSeondsFormat).FormatAsNumeric().Hide());

            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Write_latency, 100, x => x.DiskAvgSecWrite)
                .FormatWith(Globals.Formatters.GenericFormatter, Resources.StoragesTableView_ValueInSeondsFormat).FormatAsNumeric().Hide());
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Read_latency, 100, x => x.DiskAvgSecRead)
                .FormatWith(Globals.Formatters.GenericFormatter, Resources.StoragesTableView_ValueInSeondsFormat).FormatAsNumeric().Hide());

            // IOPS passes "{0:0.0}", a composite form, where the queue length column above passes
            // a bare pattern. Both go to the same GenericFormatter.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Disk_IOPS, 100, x => x.DiskTransfersSec)
                .FormatWith(Globals.Formatters.GenericFormatter, "{0:0.0}").FormatAsNumeric().Hide());

            // Write and read throughput are doubles shown through the bytes-per-second formatter,
            // not the binary bytes formatter used for the space columns.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Write_Speed, 100, x => x.DiskWriteBytesSec)
                .FormatWith(Globals.Formatters.BytesPerSecondFormatter).FormatAsNumeric().Hide());
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Read_Speed, 100, x => x.DiskReadBytesSec)
                .FormatWith(Globals.Formatters.BytesPerSecondFormatter).FormatAsNumeric().Hide());

            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, double?>(Resources.StoragesTableView_Disk_Active_Time, 100, x => x.DiskActiveTime)
                .FormatWith(Globals.Formatters.PercentFormatter).FormatAsNumeric().Hide());

            // Cluster size is a nullable UInt32 in bytes, formatted like the space columns and
            // hidden by default.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, UInt32?>(Resources.StoragesTableView_Cluster_Size, 100, x => x.DiskClusterSizeBytes)
                .FormatWith(Globals.Formatters.BinaryBytesFormatter).FormatAsNumeric().Hide());

            // Last available time uses the general date-time formatter and exports its display
            // text, matching the status update time column.
            GridViewBinder.AddColumn(g => g.NewTextColumn<StoragesTableItem, DateTime?>(Resources.StoragesTableView_Last_available_time_Column, 100, x => x.LastAvailableTime)
                .FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));

            // Information is a plain column with the default string comparer and no export or move
            // settings.
            GridViewBinder.AddColumn(g => g.NewColumn<StoragesTableItem, String>(Resources.ChannelsTableView_Monitoring_Informtion_Caption, 200, x => x.Information)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer));
        }
    }
}

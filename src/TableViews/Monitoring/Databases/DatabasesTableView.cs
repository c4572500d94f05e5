/*
 * Declares the grid columns of the historical databases monitoring table. The columns are the
 * shared resource columns followed by status, server, error code, last status time and error text.
 * Most of the added columns export their formatted display text instead of the raw value, so that
 * exported data reads like the grid.
 */
using CentralServer;
using Garvanex.Controls;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Databases
{
    public class DatabasesTableView : TableView<DatabasesResourceTableItem, DatabasesTableViewModel>
    {
        public DatabasesTableView()
        {
            // The status enum is shown by its display name, and the server id is rendered as an
            // HTML resource reference. The numeric error is formatted as a result text but sorted
            // with the string comparer. A null status time or error leaves its cell to the
            // formatter.
            GridViewBinder
                .AddResourceColumns<DatabasesResourceTableItem>(DatabaseType.Unspecified)
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(
                        Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<DatabasesResourceTableItem, int>(Resources.TableColumn_Server, 200, x => x.ServerId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<DatabasesResourceTableItem, int?>(Resources.ErrorCaption, 200, x => x.Error)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<DatabasesResourceTableItem, System.DateTime?>(Resources.TableView_StatusTimeColumn_Caption, 100,
                        x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<DatabasesResourceTableItem, string>(Resources.Column_Caption_Additional_information, 200, x => x.ErrorText)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
        }
    }
}

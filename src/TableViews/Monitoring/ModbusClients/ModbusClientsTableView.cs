/*
 * Sets up the Modbus client grid: the shared resource columns plus status, server, error, status
 * time and additional information. It also supplies a banner factory, and everything is configured
 * once in the constructor. DevExpress types are written with full namespaces here instead of
 * through using directives.
 */
#region

using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.ModbusClients
{
    /// <inheritdoc/>
    public class ModbusClientsTableView : TableView<ModbusClientsResourceTableItem, ModbusClientsTableViewModel>
    {
        /// <summary>
        /// </summary>
        public ModbusClientsTableView()
        {
            // Each extra column except the server column exports its display text, not the
            // underlying value. The server column uses HTML resource formatting. Status binds
            // through the base MonitoringResourceTableItem because that is where Status lives.
            // Error and additional information sort with a custom comparer, the shared default
            // string comparer. Error passes through the result formatter and status time through
            // the general date-time formatter.
            GridViewBinder.AddResourceColumns<ModbusClientsResourceTableItem>()
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(
                        Properties.Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption,
                        100,
                        x => x.Status)
                    .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c =>
                    c.NewTextColumn<ModbusClientsResourceTableItem, int?>(
                            Properties.Resources.TableColumn_Server,
                            200,
                            x => x.ServerId).FormatAsHtmlResource()
                )
                .AddColumn(c => c.NewTextColumn<ModbusClientsResourceTableItem, int?>(
                        Properties.Resources.ErrorCaption,
                        200,
                        x => x.Error)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer,
                        DevExpress.XtraGrid.ColumnSortMode.Custom)
                    .FormatWith(Globals.Formatters.ResultFormatter).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ModbusClientsResourceTableItem, System.DateTime?>(
                        Properties.Resources.TableView_StatusTimeColumn_Caption,
                        100,
                        x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ModbusClientsResourceTableItem, string>(
                        Properties.Resources.Column_Caption_Additional_information,
                        200,
                        x => x.ErrorText)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer,
                        DevExpress.XtraGrid.ColumnSortMode.Custom).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
            // The banner is produced on demand; every invocation returns a new view. Both the
            // information part and the limitation part are titled with the ModbusClients display
            // name, and their content comes from resources passed through ToUi.
            BannerDelegate =
                () => new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(
                            ViewType.ModbusClients.GetEnumDisplayName(),
                            Properties.Resources.ModbusClientsTableView_TableViewBanner_Infomration_Content.ToUi()),
                        new LimitiationViewModel(
                            ViewType.ModbusClients.GetEnumDisplayName(),
                            Properties.Resources.ModbusClientsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
        }
    }
}

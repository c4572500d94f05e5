/*
 * Sets up the data source monitoring grid and its banner. Each column reads one property of
 * DataSourcesResourceTableItem. The type, address and port columns start hidden, and the time,
 * error and text columns export their formatted text. The banner delegate builds an information
 * and limitation panel titled with the DataSources view name.
 */
using System;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.TableViews.Monitoring.DataSources
{
    public class DataSourcesTableView : TableView<DataSourcesResourceTableItem,DataSourcesTableViewModel>
    {
        public DataSourcesTableView()
        {
            // Resource columns come first, then the status column. Its getter is typed on
            // MonitoringResourceTableItem because Status is declared there. The server column
            // renders ServerId through the HTML resource formatter.
            GridViewBinder
                .AddResourceColumns<DataSourcesResourceTableItem>(DatabaseType.Central)
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(
                        caption: Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption,
                        width: 100,
                        getter: x => x.Status
                    ).FormatAsEnum()
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem,int?>
                (
                    caption: Resources.TableColumn_Server,
                    width: 200,
                    getter: x=>x.ServerId).FormatAsHtmlResource()
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, string>(
                    caption: Resources.Column_DataSourceType,
                    width: 100,
                    getter: x => x.DataSourceType).FormatAsText().Hide()
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, string>(
                    caption: Resources.HostTitle_DisplayName,
                    width: 100,
                    getter: x => x.Address).FormatAsText().Hide()
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, int?>(
                    caption: Resources.PortTitle_DisplayName,
                    width: 50,
                    getter: x => x.Port).FormatAsNumeric().Hide()
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, DateTime?>(
                    caption: Resources.TableView_LastDataReceiveTimeColumn_Caption,
                    width: 100,
                    getter: x => x.LastDataReceiveTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x =>
                {
                    // Exporting the display text writes the formatted date, not the raw DateTime,
                    // so exported files match what the grid shows.
                    x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                })
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, int?>(
                    caption: Resources.ErrorCaption,
                    width: 200,
                    getter: x => x.Error).CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText)
                    .FormatWith(Globals.Formatters.ResultFormatter).Do(x =>
                    {
                        // The error code is sorted and exported by its formatted text. Rows
                        // therefore order by the shown result names, not by numeric code.
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    })
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, DateTime?>(
                    caption: Resources.TableView_StatusTimeColumn_Caption,
                    width: 100,
                    getter: x => x.StatusTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x =>
                {
                    // Same as the receive-time column: the status time exports as formatted text.
                    x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                })
                ).AddColumn(c => c.NewTextColumn<DataSourcesResourceTableItem, string>(
                    caption: Resources.Column_Caption_Additional_information,
                    width: 200,
                    getter: x => x.ErrorText).CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText).Do(x =>
                    {
                        // Additional information is sorted by display text with the shared string
                        // comparer, and exported as shown.
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    })
                );

            // The banner is created by a delegate, so a new banner view and view model are made on
            // each call rather than once here.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    informationViewModel: new InformationViewModel(ViewType.DataSources.GetEnumDisplayName(),
                        Resources.DataSourcesTableView_TableViewBanner_Information_Content.ToUi()),
                    limitiationViewModel: new LimitiationViewModel(ViewType.DataSources.GetEnumDisplayName(), Resources.DataSourcesTableView_TableViewBanner_Limitiation_Content.ToUi())
                ),
            };
        }
    }
}

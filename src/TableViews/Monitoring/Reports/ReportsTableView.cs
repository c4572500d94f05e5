/*
 * Defines the grid for the reports monitoring table, with one row per report item. It adds the
 * standard resource columns, then columns for row status, report status, execution times, status
 * time, error code and error text. It also supplies a factory for the information and limitation
 * banner shown above the table. Each bound column except the error text exports the text shown in
 * the grid rather than the raw value.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Reports
{
    public class ReportsTableView: TableView<ReportsResourceTableItem, ReportsTableViewModel>
    {
        public ReportsTableView()
        {
            // Columns appear in the order they are chained here, after the resource columns. The
            // number passed with each caption is the column width.
            GridViewBinder
                .AddResourceColumns(DatabaseType.None)
                .AddColumn(c => c.NewTextColumn<ReportsResourceTableItem, TableItemStatus>(Garvanex.Shell.Properties.Resources.ReportsTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x =>
                    {
                        // Exporting display text makes spreadsheets show the formatted enum name
                        // instead of the underlying number.
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    }))
                .AddColumn(c => c.NewTextColumn<ReportsResourceTableItem, CentralServer.ReportStatus.ReportStatuses?>(Garvanex.Shell.Properties.Resources.ReportsTableView_Monitoring_TableReportStatusColumn_Caption, 200, x => x.ReportStatus)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                    .Do(x =>
                    {
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    }))
                .AddColumn(c => c.NewTextColumn<ReportsResourceTableItem, DateTime?>(Garvanex.Shell.Properties.Resources.ReportsTableView_Monitoring_ExecutionTimeColumn_Caption, 200, x => x.ExecutionTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x =>
                    {
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    }))
                .AddColumn(c => c.NewTextColumn<ReportsResourceTableItem, DateTime?>(Garvanex.Shell.Properties.Resources.ReportsTableView_Monitoring_NextExecutionTimeColumn_Caption, 200, x => x.NextExecutionTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x =>
                    {
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    }))
                .AddColumn(c => c.NewTextColumn<ReportsResourceTableItem, DateTime?>(Garvanex.Shell.Properties.Resources.ReportsTableView_Monitoring_StatusTimeColumn_Caption, 100, x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x =>
                    {
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    }))
                .AddColumn(g => g.NewTextColumn<ReportsResourceTableItem, int?>(Garvanex.Shell.Properties.Resources.ReportsTableView_Information_Column, 200, x => x.ErrorCode)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .Do(x =>
                    {
                        x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                    }))
                .AddColumn(c => c.NewTextColumn<ReportsResourceTableItem, string>(Garvanex.Shell.Properties.Resources.Column_Caption_Additional_information, 200, x => x.ErrorText));

            // The delegate builds a fresh banner on every call, pairing an information panel and a
            // limitation panel that both use the Reports view name as their title.
            BannerDelegate = () =>
                new TableViewBannerView()
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(ViewType.Reports.GetEnumDisplayName(), UiGlobals.ToUi(Garvanex.Shell.Properties.Resources.ReportsTableView_TableViewBanner_Infomration_Content)),
                        new LimitiationViewModel(ViewType.Reports.GetEnumDisplayName(), UiGlobals.ToUi(Garvanex.Shell.Properties.Resources.ReprotsTableView_TableViewBanner_Limitiation_Content)))
                };
        }
    }
}

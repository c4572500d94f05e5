/*
 * Configures the gsm modem table grid. Resource columns come first, followed by status, server,
 * error, status time and additional information columns, each bound to a property of the row item.
 * Most of the added columns export their formatted display text instead of the raw value. A banner
 * delegate supplies an information and limitation banner built from the view type's display name
 * and resource text.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using DevExpress.XtraEditors.Repository;
using System;

namespace Garvanex.Shell.Views.TableViews.Monitoring.GsmModems
{
    /// <summary>
    /// Table view for gsm modems device. The code behind is used for custom column configuration purpose.
    /// </summary>
    public class GsmModemsTableView : TableView<GsmModemsResourceTableItem, GsmModemsTableViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GsmModemsTableView"/> class.
        /// </summary>
        public GsmModemsTableView()
        {
            // Columns appear in chain order. Status is bound through the base
            // MonitoringResourceTableItem and shown by enum display name. Server renders the
            // ServerId as an html resource. Error holds a numeric code that is displayed through
            // the result formatter but sorted with the default string comparer.
            GridViewBinder
                .AddResourceColumns(DatabaseType.None)
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(
                        Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100,
                        x => x.Status)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<GsmModemsResourceTableItem, int?>(
                        Resources.TableColumn_Server, 200,
                        x => x.ServerId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<GsmModemsResourceTableItem, int?>(
                        Resources.ErrorCaption, 200,
                        x => x.Error)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<GsmModemsResourceTableItem, DateTime?>(
                        Resources.TableView_StatusTimeColumn_Caption, 100,
                        x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<GsmModemsResourceTableItem, string>(
                        Resources.Column_Caption_Additional_information, 200,
                        x => x.ErrorText)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText));

            // Each call to the delegate builds a new banner view and view model.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.GsmModems.GetEnumDisplayName(), UiGlobals.ToUi(Resources.GsmModemsTableView_TableViewBanner_Infomration_Content)),
                    new LimitiationViewModel(ViewType.GsmModems.GetEnumDisplayName(), UiGlobals.ToUi(Resources.GsmModemsTableView_TableViewBanner_Limitiation_Content)))
            };
        }
    }
}

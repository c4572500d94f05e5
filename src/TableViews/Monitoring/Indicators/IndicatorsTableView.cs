/*
 * Defines the indicators monitoring grid. The constructor registers the resource columns for the
 * local database, followed by status, connection, state, status time and server columns bound to
 * IndicatorsResourceTableItem properties. It also sets a banner factory that describes the view
 * and its limitations.
 */
using System;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Grids.Helpers;
using CentralServer;
using Garvanex.Controls;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Indicators
{
    public class IndicatorsTableView : TableView<IndicatorsResourceTableItem, IndicatorsTableViewModel>
    {
        public IndicatorsTableView()
        {
            // Each column gets a caption resource, a width and a property selector. The formatter
            // turns the raw value into the text shown, and ExportMode.DisplayText makes exports
            // write that formatted text instead of the underlying enum, bool or date value.
            GridViewBinder
                .AddResourceColumns<IndicatorsResourceTableItem>(DatabaseType.Local)
                .AddColumn(c => c
                    .NewTextColumn<IndicatorsResourceTableItem, TableItemStatus>(Resources.TableView_StatusColumn_Caption, 100, x => x.Status)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn<IndicatorsResourceTableItem, bool?>(Resources.TableView_Connected_Caption, 200, x => x.Connected)
                    .FormatWith(Globals.Formatters.YesNoFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewColumn<IndicatorsResourceTableItem, string>(GridColumnType.Html, Resources.IndicatorsTableView_Monitoring_State_Caption, 200, x => x.IndicatorStateHtmlDisplay).AllowHtmlDraw()
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn<IndicatorsResourceTableItem, DateTime?>(Resources.TableView_StatusTimeColumn_Caption, 100, x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
                )
                .AddColumn(c => c
                    .NewTextColumn<IndicatorsResourceTableItem, int?>(Resources.Table_ServerColumn_Caption, 200, x => x.ServerId)
                    .FormatAsHtmlResource()
                )
                ;

            // Each time it is invoked, the delegate builds a new banner view with an information
            // part and a generic limitation part, both titled with the Indicators display name.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(
                        ViewType.Indicators.GetEnumDisplayName(),
                        Resources.IndicatorsTableView_TableViewBanner_Infomration_Content.ToUi()
                    ),
                    new LimitiationViewModel(
                        ViewType.Indicators.GetEnumDisplayName(),
                        Resources.TableView_TableViewBanner_GenericLimitiation_Content.ToUi()
                    )
                )
            };
        }
    }
}

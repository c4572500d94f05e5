/*
 * Sets up the OPC client grid over OpcClientResourceTableItem rows supplied by
 * OpcClientTableViewModel. The constructor adds the resource columns for the primary database,
 * then chains status, connection, last error, last event error, status time and server columns,
 * each bound to one property of the row item. Every column except the server column sets its
 * editor's ExportMode to DisplayText, so exports carry the formatted text rather than raw enum,
 * bool or integer values. The constructor also assigns a factory for the banner shown above the
 * table.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Opc
{
    using System;
    using System.Windows;

    using CentralServer;

    using Garvanex.Controls;
    using Garvanex.Controls.Grids;
    using Garvanex.Controls.Grids.Helpers;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Utililities.Controls;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Common;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;

    public class OpcClientTableView : TableView<OpcClientResourceTableItem, OpcClientTableViewModel>
    {
        public OpcClientTableView()
        {
            // The two error columns compare with DefaultStringComparer in DisplayText sort mode,
            // so they sort by the text the result formatter produces, not by the numeric code. The
            // server column takes the nullable ServerId and renders it through
            // FormatAsHtmlResource instead of a plain formatter.
            GridViewBinder.AddResourceColumns(DatabaseType.Primary)
                .AddColumn(c => c.NewTextColumn<OpcClientResourceTableItem, TableItemStatus>(Resources.TableView_StatusColumn_Caption, 100, x => x.Status)
                                .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<OpcClientResourceTableItem, bool?>(Resources.TableView_Connected_Caption, 200, x => x.IsConnected)
                                .FormatWith(Globals.Formatters.YesNoFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<OpcClientResourceTableItem, int?>(Resources.OpcClientTableView_Monitoring_LastErrorColumn_Caption, 200, x => x.LastError)
                                .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                                .FormatWith(Globals.Formatters.ResultFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<OpcClientResourceTableItem, int?>(Resources.OpcClientTableView_Monitoring_LastEventErrorColumn_Caption, 200, x => x.LastEventError)
                                .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                                .FormatWith(Globals.Formatters.ResultFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<OpcClientResourceTableItem, DateTime?>(Resources.TableView_StatusTimeColumn_Caption, 100, x => x.StatusTime)
                                .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<OpcClientResourceTableItem, int?>(Resources.Table_ServerColumn_Caption, 200, x => x.ServerId)                                
                         .FormatAsHtmlResource());

            // BannerDelegate holds a factory rather than a built view, so a new banner view and
            // view model are created on each call. Both the information part and the limitation
            // part take the Opc view type's display name as their first argument, and each passes
            // its resource text through ToUi.
            this.BannerDelegate = () =>
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(ViewType.Opc.GetEnumDisplayName(), Resources.OpcTableView_TableViewBanner_Infomration_Content.ToUi()),
                        new LimitiationViewModel(ViewType.Opc.GetEnumDisplayName(), Resources.ReprotsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
            };
        }
    }
}

/*
 * Sets up the mail server grid. After the shared resource columns it adds five columns: status,
 * server, error, status time and additional information. It also supplies a factory for the banner
 * shown above the table. Everything is wired in the constructor, so each view instance configures
 * its own grid once.
 */
#region

using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Globals = Garvanex.Shell.Globals;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.MailServers
{
    /// <inheritdoc/>
    public class MailServersTableView : TableView<MailServersResourceTableItem, MailServersTableViewModel>
    {
        /// <summary>
        /// </summary>
        public MailServersTableView()
        {
            // Every added column except the server column sets its editor's export mode to
            // DisplayText, so exports carry the formatted text rather than the raw value. The
            // server column is rendered as an HTML resource instead. The status column is typed
            // against MonitoringResourceTableItem, the base row type, because Status is declared
            // there. The error and additional-information columns switch to ColumnSortMode.Custom
            // with the shared string comparer, so their sort order comes from that comparer rather
            // than the grid's default. Error and status-time values go through the result and
            // general date formatters.
            GridViewBinder.AddResourceColumns<MailServersResourceTableItem>()
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(
                        Properties.Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption,
                        100,
                        x => x.Status)
                    .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            ExportMode.DisplayText))
                .AddColumn(c =>
                    c.NewTextColumn<MailServersResourceTableItem, int?>(
                            Properties.Resources.TableColumn_Server,
                            200,
                            x => x.ServerId).FormatAsHtmlResource()
                )
                .AddColumn(c => c.NewTextColumn<MailServersResourceTableItem, int?>(
                        Properties.Resources.ErrorCaption,
                        200,
                        x => x.Error)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer,
                        ColumnSortMode.Custom)
                    .FormatWith(Globals.Formatters.ResultFormatter).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<MailServersResourceTableItem, System.DateTime?>(
                        Properties.Resources.TableView_StatusTimeColumn_Caption,
                        100,
                        x => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<MailServersResourceTableItem, string>(
                        Properties.Resources.Column_Caption_Additional_information,
                        200,
                        x => x.ErrorText)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer,
                        ColumnSortMode.Custom).Do(
                        x => x.GridColumn.ColumnEdit.ExportMode =
                            ExportMode.DisplayText));
            // BannerDelegate is a factory, so each call creates a fresh banner view. Its
            // information and limitation view models are both titled with the MailServers display
            // name and take their content from resources converted with ToUi.
            BannerDelegate =
                () => new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(
                            ViewType.MailServers.GetEnumDisplayName(),
                            Properties.Resources.MailServersTableView_TableViewBanner_Infomration_Content.ToUi()),
                        new LimitiationViewModel(
                            ViewType.MailServers.GetEnumDisplayName(),
                            Properties.Resources.MailServersTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
        }
    }
}

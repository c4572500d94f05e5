/*
 * Builds a grid view listing external-service resources and the banner shown above it, all in the
 * constructor. GridViewBinder takes the shared resource columns and then appends six columns, each
 * bound to one item property and given its own caption, width, formatter or comparer. The banner
 * is stored as a factory that builds the view and its two view models when called.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using System;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    /// <summary>
    /// The first generic argument is the row item type and the second is the view model type, both
    /// passed to the TableView base.
    /// </summary>
    public class ExternalServicesTableView : TableView<ExternalServicesResourceTableItem, ExternalServicesTableViewModel>
    {
        public ExternalServicesTableView()
        {
            // Columns are chained in display order after the shared resource columns, so
            // reordering these calls changes the column order in the grid.
            GridViewBinder
                .AddResourceColumns<ExternalServicesResourceTableItem>()
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(Properties.Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status, null)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ExternalServicesResourceTableItem, int?>(Properties.Resources.TableColumn_Server, 200, x => x.ServerId, null)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<ExternalServicesResourceTableItem, int?>(Properties.Resources.ExternalServicesTableView_Monitoring_UserIdColumn_Caption, 200, x => x.UserId, null)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewColumn<ExternalServicesResourceTableItem, string>(Properties.Resources.ExternalServicesTableView_Monitoring_RemoteAddressColumn_Caption, 200, x => x.RemoteAddress)
                    .CompareWith(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => c.NewTextColumn<ExternalServicesResourceTableItem, int?>(Properties.Resources.ErrorCaption, 200, x => x.Error, null)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ExternalServicesResourceTableItem, DateTime?>(Properties.Resources.TableView_StatusTimeColumn_Caption, 100, x => x.StatusTime, null)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ExternalServicesResourceTableItem, string>(Properties.Resources.Column_Caption_Additional_information, 200, x => x.ErrorText, null)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                ;

            // Assigned as a delegate, so each call creates a new banner view with fresh
            // information and limitation view models, both titled with the ExternalServices
            // display name.
            BannerDelegate = () => new TableViewBannerView() { ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.ExternalServices.GetEnumDisplayName(), Properties.Resources.ExternalServicesTableView_TableBanner_Infomration_Content.ToUi()), new LimitiationViewModel(ViewType.ExternalServices.GetEnumDisplayName(), Properties.Resources.ExternalServicesTableView_TableBanner_Limitiation_Content.ToUi())) };
        }
    }

}

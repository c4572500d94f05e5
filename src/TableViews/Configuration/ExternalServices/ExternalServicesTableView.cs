/*
 * Defines table rows for external service groups and services, and the table view that shows them
 * with extra group and server columns and an information and limitation banner.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure;
using Csc.Infrastructure.Utililities.Controls;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
    public class ExternalServicesTableItem : ResourceTableItem
    {
        /// <summary>
        /// Group rows leave GroupId and ServerId null, so both extra columns stay blank for them.
        /// </summary>
        public ExternalServicesTableItem(ExternalServiceGroup group) : base(group)
        {
        }

        public ExternalServicesTableItem(ExternalService service) : base(service)
        {
            // A service's ParentId becomes its GroupId, shown in the group column.
            GroupId = service.ParentId;

            // A ServerId of 0 is left as null, so the server column shows nothing instead of 0.
            if (service.ServerId != 0)
            {
                ServerId = service.ServerId;
            }
        }

        public int? GroupId { get; private set; }

        public int? ServerId { get; private set; }
    }

    public class ExternalServicesTableView : TableView<ExternalServicesTableItem, ExternalServicesTableViewModel>
    {
        public ExternalServicesTableView()
        {
            // Both added columns are 200 wide, show the nullable ids and are formatted as HTML
            // resources.
            GridViewBinder.AddResourceColumns()
                .AddColumn(c => TableExtensions.FormatAsHtmlResource(c.NewTextColumn<ExternalServicesTableItem, int?>(Properties.Resources.ExternalServicesTableView_GroupColumn_Caption,
                200, x => x.GroupId)))
                .AddColumn(c => TableExtensions.FormatAsHtmlResource(c.NewTextColumn<ExternalServicesTableItem, int?>(Properties.Resources.TableColumn_Server,
                200, x => x.ServerId)));

            // The banner is built through a delegate, so a new banner view and view model are made
            // each time it is invoked.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.ExternalServices.GetEnumDisplayName(),
                        Properties.Resources.ExternalServicesTableView_TableBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.ExternalServices.GetEnumDisplayName(),
                        Properties.Resources.ExternalServicesTableView_TableBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

/*
 * Builds the event-conditions grid from the shared resource columns plus one 200-wide server
 * column bound to ServerId. It also supplies a banner pairing information and limitation text for
 * the EventConditions view type.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Resources;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    public class EventConditionsTableView : TableView<EventConditionsTableItem, EventConditionsTableViewModel>
    {
        public EventConditionsTableView()
        {

            //Add common columns
            GridViewBinder.AddResourceColumns(DatabaseType.Both)
                            .AddColumn(c => c.NewTextColumn<EventConditionsTableItem, int?>(
                                Resources.Table_ServerColumn_Caption, 200,
                                x => x.ServerId).FormatAsHtmlResource());
            // The banner view and its view model are created anew each time the delegate is
            // invoked. Each pane is titled with the EventConditions display name and given
            // resource text passed through ToUi.
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.EventConditions.GetEnumDisplayName(),
                    Resources.EventConditionsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.EventConditions.GetEnumDisplayName(),
                    Resources.EventConditionsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
            };
        }
    }
}

/*
 * Builds the global-events grid from the shared resource columns alone, with no extra columns. It
 * also supplies a banner pairing information and limitation text for the GlobalEvents view type.
 */
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
    public class GlobalEventsTableView : TableView<GlobalEventsTableItem, GlobalEventsTableViewModel>
    {
        public GlobalEventsTableView()
        {

            GridViewBinder.AddResourceColumns(DatabaseType.Both);

            // The delegate creates a fresh banner view on each invocation. Both panes take the
            // GlobalEvents display name and resource text passed through ToUi.
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.GlobalEvents.GetEnumDisplayName(),
                    Resources.GlobalEventsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.GlobalEvents.GetEnumDisplayName(),
                    Resources.GlobalEventsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
            };

        }
    }
}

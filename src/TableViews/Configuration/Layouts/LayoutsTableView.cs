/*
 * Sets up the grid view for the layouts table: standard configuration-resource columns, plus a
 * banner with an information panel and a limitation panel. Both panels are titled with the display
 * name of the Layouts view type.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using CentralServer;
using Garvanex.Shell.Views.Common;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    public class LayoutsTableView : TableView<LayoutsTableItem, LayoutsTableViewModel>
    {
        public LayoutsTableView()
        {
            // Only the shared resource columns are added; layout rows expose no extra properties
            // to bind.
            GridViewBinder.AddResourceColumns<LayoutsTableItem>(DatabaseType.Config);
            // A delegate rather than an instance, so a new banner view and view model are built
            // each time the delegate is invoked. The resource texts pass through ToUi before
            // display.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.Layouts.GetEnumDisplayName(),
                                                                       Resources.LayoutsTableView_TableViewBanner_Infomration_Content.ToUi()),
                                              new LimitiationViewModel(ViewType.Layouts.GetEnumDisplayName(),
                                                                       Resources.LayoutsTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

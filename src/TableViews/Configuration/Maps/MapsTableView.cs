/*
 * Shows maps with only the shared resource columns and supplies a banner factory. Each call to
 * BannerDelegate builds a new banner holding an information message and a limitation message, both
 * titled with the Maps view's display name.
 */
using Garvanex.Controls;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    public class MapsTableView : TableView<MapsTableItem, MapsTableViewModel>
    {
        public MapsTableView()
        {
            GridViewBinder
                .AddResourceColumns();

            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                new InformationViewModel(ViewType.Maps.GetEnumDisplayName(), Resources.MapsTableView_TableViewBanner_Infomration_Content.ToUi()),
                new LimitiationViewModel(ViewType.Maps.GetEnumDisplayName(), Resources.MapsTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

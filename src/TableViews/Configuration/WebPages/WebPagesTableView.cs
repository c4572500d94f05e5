/*
 * Grid view for web pages. It shows the standard resource columns for the local database type and
 * supplies a banner built from an information panel and a limitation panel.
 */
using Garvanex.Controls;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.WebPages
{
    public class WebPagesTableView : TableView<WebPagesTableItem, WebPagesTableViewModel>
    {
        public WebPagesTableView()
        {
            GridViewBinder.AddResourceColumns(DatabaseType.Local);

            // BannerDelegate is a factory, so each call creates a new banner view. Both panels
            // take the WebPages view type's display name as their title and their resource text
            // converted with ToUi.
            BannerDelegate = () =>
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(ViewType.WebPages.GetEnumDisplayName(), Resources.WebPagesTableView_TableViewBanner_Infomration_Content.ToUi()),
                        new LimitiationViewModel(ViewType.WebPages.GetEnumDisplayName(), Resources.WebPagesTableView_TableViewBanner_Limitiation_Content.ToUi())),
                };
            };
        }
    }
}

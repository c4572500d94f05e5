/*
 * Sets up the grid view for the networks table. Alongside the shared resource columns, it adds
 * local-mask and public-IP columns, each 200 wide and ordered with the natural string comparer. It
 * also attaches a banner with an information panel and a limitation panel, both titled with the
 * Networks view type's display name.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using CentralServer;
using Garvanex.Shell.Views.Common;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
    public class NetworksTableView : TableView<NetworksTableItem, NetworksTableViewModel>
    {
        public NetworksTableView()
        {
            // The two extra columns read NetworksTableItem.LocalMask and PublicIp. Column order
            // follows the order of these calls: resource columns first, then mask, then IP.
            GridViewBinder
                .AddResourceColumns<NetworksTableItem>(DatabaseType.Config)
                .AddColumn(c => c.NewColumn<NetworksTableItem, string>(Resources.NetworksTableView_LocalMaskColumn_Caption, 200, x => x.LocalMask).CompareWith<string>(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => c.NewColumn<NetworksTableItem, string>(Resources.NetworksTableView_PublicIpColumn_Caption, 200, x => x.PublicIp).CompareWith(UiGlobals.Comparers.NaturalStringComparer));

            // Invoked on demand, so each call builds a fresh banner view model from the localized
            // texts.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.Networks.GetEnumDisplayName(),
                                                                       Resources.NetworksTableView_NetworksTableView_TableViewBanner_Infomration_Content.ToUi()),
                                              new LimitiationViewModel(ViewType.Networks.GetEnumDisplayName(),
                                                                       Resources.NetworksTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

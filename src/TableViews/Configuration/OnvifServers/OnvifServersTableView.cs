/*
 * Defines the ONVIF servers grid and its banner. The grid shows the shared resource columns, a
 * server id column and an enabled icon column. The banner shows information and limitation text
 * titled with the display name of the ONVIF servers view type.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.TableViews.Configuration.OnvifServers
{
    public class OnvifServersTableView : TableView<OnvifServersTableItem, OnvifServersTableViewModel>
    {
        public OnvifServersTableView()
        {
            // The integer server id is displayed through the resource display-name formatter and
            // sorted with the default string comparer. Its text is aligned to the near side.
            GridViewBinder
                .AddResourceColumns<OnvifServersTableItem>()
                .AddColumn(c => c.NewTextColumn<OnvifServersTableItem, int>(Resources.DevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId)
                    .AlignText(HorzAlignment.Near, true)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<OnvifServersTableItem, bool>(GridColumnType.Icon, Resources.UserTableView_IsEnabledColumn_Caption, 50, x => x.IsEnabled)
                    .AlignText(HorzAlignment.Near, true)
                    .FormatWith(Globals.Formatters.EnabledDisabledFormatter));

            // The banner is produced by a delegate and is not built directly in the constructor.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.OnvifServers.GetEnumDisplayName(), Resources.OnvifServersTableView_TableViewBanner_Infomration_Content.ToUi()), new LimitiationViewModel(ViewType.OnvifServers.GetEnumDisplayName(), Resources.OnvifServersTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

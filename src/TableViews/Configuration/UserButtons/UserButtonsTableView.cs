/*
 * Sets up the grid view for the user buttons table: only the shared resource columns, plus a
 * banner with an information panel and a limitation panel. Both panels are titled with the
 * UserButtons view type's display name.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using CentralServer;
using Garvanex.Shell.Views.Common;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
    public class UserButtonsTableView : TableView<UserButtonsTableItem, UserButtonsTableViewModel>
    {
        public UserButtonsTableView()
        {
            GridViewBinder.AddResourceColumns<UserButtonsTableItem>(DatabaseType.Config);
            // A new banner view and view model are created each time the delegate runs; ToUi is
            // applied to both resource texts.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.UserButtons.GetEnumDisplayName(),
                                                                       Resources.UserButtonsTableView_TableViewBanner_Infomration_Content.ToUi()),
                                              new LimitiationViewModel(ViewType.UserButtons.GetEnumDisplayName(),
                                                                       Resources.UserButtonsTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

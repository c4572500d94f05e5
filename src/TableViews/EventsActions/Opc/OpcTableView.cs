/*
 * Builds the Opc grid from the shared resource columns plus a 200-wide server column bound to
 * OpcTableItem.ServerId. It also supplies a banner with information and limitation text for the
 * Opc view type.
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

namespace Garvanex.Shell.Views.TableViews.EventsActions.Opc
{
    public class OpcTableView : TableView<OpcTableItem, OpcTableViewModel>
    {
        public OpcTableView()
        {

            //Add common columns
            GridViewBinder.AddResourceColumns(DatabaseType.Both)
                            .AddColumn(c => c.NewTextColumn<OpcTableItem, int?>(
                                Resources.Table_ServerColumn_Caption, 200,
                                x => x.ServerId).FormatAsHtmlResource());

            // Each invocation of the delegate builds a new banner view. Both panes are titled with
            // the Opc display name and given resource text passed through ToUi.
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.Opc.GetEnumDisplayName(),
                    Resources.OpcTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.Opc.GetEnumDisplayName(),
                    Resources.OpcTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
            };

        }
    }
}

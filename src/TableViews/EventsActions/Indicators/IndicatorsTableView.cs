/*
 * Grid for indicators showing the standard resource columns for the Configuration database plus a
 * server column of width 200. Its banner delegate builds a new banner view on every call, with an
 * information part and a limitation part both titled with the Indicators view's display name.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Indicators
{
    public class IndicatorsTableView : TableView<IndicatorsTableItem, IndicatorsTableViewModel>
    {
        public IndicatorsTableView()
        {
            this.GridViewBinder.AddResourceColumns(DatabaseType.Configuration)
                .AddColumn(c => c.NewTextColumn(Properties.Resources.Table_ServerColumn_Caption, 200, x => x.ServerId).
                FormatAsHtmlResource());

            this.BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(ViewType.Indicators.GetEnumDisplayName(),
                                                 Properties.Resources.IndicatorsTableView_TableViewBanner_Infomration_Content.ToUi()),
                        new LimitiationViewModel(ViewType.Indicators.GetEnumDisplayName(),
                                                 Properties.Resources.TableView_TableViewBanner_GenericLimitiation_Content.ToUi())
                        )
                };
            };
        }
    }
}

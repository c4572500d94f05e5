/*
 * Sets up the data sources grid. Resource columns come first, then the type column and the server
 * and profile columns, which render their ids as resource references. Three more columns for data
 * source type, host and port start hidden for users to reveal. The view also supplies a banner
 * that pairs an information text with a limitation text, both titled with the data sources view
 * name.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    /// <summary>
    /// Displays a table of <see cref="DataSourcesTableItem"/>.
    /// </summary>
    public class DataSourcesTableView : TableView<DataSourcesTableItem, DataSourcesTableViewModel>
    {
        public DataSourcesTableView() : base ()
        {
            // Column order here is the grid's initial order. The server and profile ids are
            // nullable, so rows for profiles and databases leave those cells empty.
            GridViewBinder
                .AddResourceColumns()
                .AddColumn((c) => c.NewTextColumn<DataSourcesTableItem, ResourceType>(Resources.Table_TypeColumn_Caption, 100, x => x.ItemType)
                                   .FormatWith(Globals.Formatters.CsObjectTypeFormatter))
                .AddColumn((c) => c.NewTextColumn<DataSourcesTableItem, int?>(Resources.Table_ServerColumn_Caption, 200, x => x.ServerId).FormatAsHtmlResource())
                .AddColumn((c) => c.NewTextColumn<DataSourcesTableItem, int?>(Resources.Table_DataSourceProfileColumn_Caption, 200, x => x.DataSourceProfileId).FormatAsHtmlResource())
                .AddColumn((c) => c.NewTextColumn<DataSourcesTableItem, string>(Resources.Column_DataSourceType, 100, x => x.DataSourceType).FormatAsText().Hide())
                .AddColumn((c) => c.NewTextColumn<DataSourcesTableItem, string>(Resources.HostTitle_DisplayName, 100, x => x.Address).FormatAsText().Hide())
                .AddColumn((c) => c.NewTextColumn<DataSourcesTableItem, int?>(Resources.PortTitle_DisplayName, 50, x => x.Port).FormatAsNumeric().Hide());

            // The banner is built by a delegate, so each call creates a new banner view and view
            // model instead of reusing one instance.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.DataSources.GetEnumDisplayName(),
                        Resources.DataSourcesTableView_TableViewBanner_Information_Content.ToUi()),
                    new LimitiationViewModel(
                        ViewType.DataSources.GetEnumDisplayName(),
                        Resources.DataSourcesTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

/*
 * Defines the data channels grid and its banner. The grid shows the shared resource columns, a
 * data source column and a data id column. The banner carries information text and limitation
 * text, each titled with the display name of the data channels view type.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataChannels
{
    public class DataChannelsTableView : TableView<DataChannelsTableItem, DataChannelsTableViewModel>
    {
        public DataChannelsTableView()
        {
            // The data source column binds the nullable ParentId, so group rows leave it empty,
            // and it is formatted as an HTML resource. The data id column is given the default
            // string comparer for sorting.
            GridViewBinder
                .AddResourceColumns<DataChannelsTableItem>()
                .AddColumn(c => c.NewTextColumn<DataChannelsTableItem, int?>(Resources.Table_DataSourceColumn_Caption, 200, x => x.DataSourceId)
                    .FormatAsHtmlResource())
                .AddColumn(c => c.NewColumn<DataChannelsTableItem, string>(Resources.UiProperties_DataId_DisplayName, 200, x => x.DataId).CompareWith(UiGlobals.Comparers.DefaultStringComparer));

            // The banner is produced by a delegate rather than being built here in the
            // constructor.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.DataChannels.GetEnumDisplayName(), Resources.DataChannelsTableView_TableViewBanner_Information_Content.ToUi()), new LimitiationViewModel(ViewType.DataChannels.GetEnumDisplayName(), Resources.DataChannelsTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

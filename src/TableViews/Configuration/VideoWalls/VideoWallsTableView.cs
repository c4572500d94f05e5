/*
 * Grid for video walls and their groups, showing the base resource columns plus matrix, screen
 * count and server columns, and supplying a banner factory. Rows and actions come from
 * VideoWallsTableViewModel through the TableView base.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls;

using Garvanex.Controls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;

public class VideoWallsTableView : TableView<VideoWallsTableItem, VideoWallsTableViewModel>
{
    #region Constructors

    public VideoWallsTableView()
    {
        // Matrix sorts by display text using the shared default string comparer. The server column
        // binds the nullable ServerId through FormatAsHtmlResource, so group rows and walls
        // without a server carry null there.
        this.GridViewBinder.AddResourceColumns<VideoWallsTableItem>()
            .AddColumn(c => c.NewColumn<VideoWallsTableItem, string>(Resources.VideoWallsTableView_MatrixColumn_Caption, 100, x => x.Matrix).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
            .AddColumn(c => c.NewColumn<VideoWallsTableItem, int>(Resources.VideoWallsTableView_ScreenCountColumn_Caption, 100, x => x.ScreenCount))
            .AddColumn(c => TableExtensions.FormatAsHtmlResource(c.NewTextColumn<VideoWallsTableItem, int?>(Resources.TableColumn_Server, 200, x => x.ServerId)));

        // This is a delegate rather than a built view, so each call creates a new banner. The
        // information and limitation panels both use the VideoWalls display name as title, with
        // resource text passed through ToUi as content.
        BannerDelegate = () => new TableViewBannerView()
                              {
                                  ViewModel
                                      = new TableViewBannerViewModel(
                                                                     new
                                                                         InformationViewModel(ViewType
                                                                                                 .VideoWalls
                                                                                                 .GetEnumDisplayName(),
                                                                                              Resources
                                                                                                 .VideoWallsTableView_TableViewBanner_Infomration_Content
                                                                                                 .ToUi()),
                                                                     new
                                                                         LimitiationViewModel(ViewType.VideoWalls
                                                                            .GetEnumDisplayName(),
                                                                                              Resources
                                                                                                 .VideoWallsTableView_TableViewBanner_Limitiation_Content
                                                                                                 .ToUi()))
                              };
    }
    #endregion
}
